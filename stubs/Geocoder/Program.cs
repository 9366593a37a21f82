// Stand-in for the geocoding service that RestSample asks (where.yahooapis.com/geocode), which is gone. It
// serves HTTP on 127.0.0.1 at the port given, reached through the http_proxy setting while the app's URI
// stays as it is. It finds the street of q ("number street, city, state") in its data file, interpolates
// the latitude and longitude for the number between the street's ends, and answers in the service's shape:
// ResultSet with Found and a Result per match, in XML, or in JSON with a Results array when flags holds J.
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Geocoder
{
    public static class Program
    {
        // Geocoder PORT DATAFILE
        public static void Main(string[] args)
        {
            var app = Start(args[0], args[1]);
            Console.WriteLine("Geocoder serving at " + app.Urls.First());
            app.WaitForShutdown();
        }

        // Starts serving; with port 0 on a free port, which app.Urls then tells.
        public static WebApplication Start(string port, string dataFile)
        {
            var streets = File.ReadLines(dataFile)
                .Where(line => line.Trim() != "" && !line.StartsWith('#'))
                .Select(line => line.Split('|'))
                .ToList();
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var app = builder.Build();
            app.MapGet("/geocode", (HttpRequest request) =>
            {
                var results = Find(streets, request.Query["q"].ToString());
                if (request.Query["flags"].ToString().Contains('J'))
                    return Results.Text(JsonSerializer.Serialize(new
                    {
                        ResultSet = new
                        {
                            Found = results.Count,
                            Results = results.Select(result => new { latitude = result.Latitude, longitude = result.Longitude, line1 = result.Line1 })
                        }
                    }), "application/json");
                return Results.Text(new XElement("ResultSet",
                    new XElement("Found", results.Count),
                    results.Select(result => new XElement("Result",
                        new XElement("latitude", result.Latitude),
                        new XElement("longitude", result.Longitude),
                        new XElement("line1", result.Line1)))).ToString(), "text/xml");
            });
            app.Start();
            return app;
        }

        // Each street of the data (street|city|state|first|last|latitude|longitude at first|latitude|longitude
        // at last) that holds the address, with the point for its number.
        private static List<(string Latitude, string Longitude, string Line1)> Find(List<string[]> streets, string address)
        {
            var found = new List<(string, string, string)>();
            var parts = address.Split(',').Select(part => part.Trim()).ToArray();
            var numberAndStreet = Regex.Match(parts[0], @"^(\d+)\s+(.+)$");
            if (parts.Length != 3 || !numberAndStreet.Success)
                return found;
            var number = int.Parse(numberAndStreet.Groups[1].Value);
            foreach (var street in streets)
            {
                var first = int.Parse(street[3]);
                var last = int.Parse(street[4]);
                if (!Same(street[0], numberAndStreet.Groups[2].Value) || !Same(street[1], parts[1]) || !Same(street[2], parts[2])
                    || number < Math.Min(first, last) || number > Math.Max(first, last))
                    continue;
                var fraction = first == last ? 0 : (double)(number - first) / (last - first);
                found.Add((Between(street[5], street[7], fraction), Between(street[6], street[8], fraction), number + " " + street[0]));
            }
            return found;
        }

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        private static string Between(string from, string to, double fraction)
        {
            var start = double.Parse(from, CultureInfo.InvariantCulture);
            return (start + (double.Parse(to, CultureInfo.InvariantCulture) - start) * fraction).ToString("F6", CultureInfo.InvariantCulture);
        }
    }
}
