// A stand-in for the Google Form and its sheet of answers: `dotnet run --project stubs/FormServer -- PORT FILE` listens
// on http://localhost:PORT/ and appends each POSTed form to FILE as a CSV row, a header row of the field names first
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;

var port = args[0];
var file = args[1];

var listener = new HttpListener();
listener.Prefixes.Add($"http://localhost:{port}/");
listener.Start();
Console.WriteLine($"Listening on http://localhost:{port}/, answers go to {file}");

while (true)
{
    var context = listener.GetContext();
    var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());

    if (!File.Exists(file))
    {
        File.AppendAllText(file, Row(form.AllKeys));
    }
    var row = Row(form.AllKeys.Select(key => form[key]).ToArray());
    File.AppendAllText(file, row);
    Console.Write(row);

    context.Response.StatusCode = 200;
    context.Response.Close();
}

// A value with a comma, a quote or a line break is quoted, its quotes doubled
static string Row(string[] values)
{
    return string.Join(",", values.Select(v => v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? v : $"\"{v.Replace("\"", "\"\"")}\"")) + "\n";
}
