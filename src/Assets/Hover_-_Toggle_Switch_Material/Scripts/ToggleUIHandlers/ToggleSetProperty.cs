using UnityEngine;

/// <summary>
/// Expected to be used with a Unity UI.Toggle component
/// </summary>
namespace HeathenEngineering.UX.Samples
{
    /// <summary>
    /// The Animator is required on this object, but the animator field is never looked up here, so
    /// it must still be assigned.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class ToggleSetProperty : MonoBehaviour
    {
        /// <summary>
        /// The animator being affected by this script
        /// </summary>
        public Animator animator;
        /// <summary>
        /// Must match a bool parameter name on the Animator exactly.
        /// </summary>
        public string booleanName;

        /// <summary>
        /// A listener for the OnValueChanged node of a Toggle UI component
        /// </summary>
        public void SetBoolean(bool value)
        {
            animator.SetBool(booleanName, value);
        }
    }
}
