// Stand-in for the app's weather web service (service.php), which can't be had: a small working replacement that answers the app's form posts from places.tsv and forecasts.tsv.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace WeatherService
{
    public static class WeatherServer
    {
        private sealed class Place
        {
            public double Latitude, Longitude;
            public Dictionary<string, string> Names = new Dictionary<string, string>();
        }

        public static HttpListener Start(int port)
        {
            List<Place> places = LoadPlaces(Path.Combine(AppContext.BaseDirectory, "places.tsv"));
            List<string[]> forecasts = ReadRows(Path.Combine(AppContext.BaseDirectory, "forecasts.tsv"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { break; }
                    try { Answer(context, places, forecasts); }
                    catch (Exception) { }
                }
            });
            loop.IsBackground = true;
            loop.Start();
            return listener;
        }

        public static void Main(string[] args)
        {
            int port = -1;
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--port") port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
            if (port <= 0)
            {
                Console.Error.WriteLine("usage: WeatherService --port N");
                Environment.Exit(2);
            }
            Start(port);
            Console.WriteLine("weather service on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Answer(HttpListenerContext context, List<Place> places, List<string[]> forecasts)
        {
            Dictionary<string, object> reply = null;
            if (context.Request.HttpMethod == "POST")
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                reply = Handle(ParseForm(body), places, forecasts);
            }
            if (reply == null) reply = new Dictionary<string, object> { { "status", "ko" } };
            byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply));
            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static Dictionary<string, object> Handle(Dictionary<string, string> form, List<Place> places, List<string[]> forecasts)
        {
            string type = Get(form, "request_type");
            if (type == "REQUEST_TYPE_PING") return new Dictionary<string, object> { { "status", "ok" } };
            if (type != "REQUEST_TYPE_REVERSE_GEOCODING" && type != "REQUEST_TYPE_FORECAST") return null;
            double lat, lon;
            if (!double.TryParse(Get(form, "latitude"), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)) return null;
            if (!double.TryParse(Get(form, "longitude"), NumberStyles.Float, CultureInfo.InvariantCulture, out lon)) return null;
            Place nearest = null;
            double best = double.MaxValue;
            foreach (Place place in places)
            {
                double d = (place.Latitude - lat) * (place.Latitude - lat) + (place.Longitude - lon) * (place.Longitude - lon);
                if (d < best) { best = d; nearest = place; }
            }
            if (nearest == null) return null;
            if (type == "REQUEST_TYPE_REVERSE_GEOCODING")
            {
                string locale = Get(form, "locale_code") ?? "";
                string name;
                if (!nearest.Names.TryGetValue(locale, out name) && !nearest.Names.TryGetValue("en", out name)) return null;
                return new Dictionary<string, object> { { "status", "ok" }, { "location_name", name } };
            }
            long ts;
            if (!long.TryParse(Get(form, "timestamp"), NumberStyles.Integer, CultureInfo.InvariantCulture, out ts)) return null;
            DateTimeOffset when;
            try { when = DateTimeOffset.FromUnixTimeSeconds(ts).ToLocalTime(); }
            catch (ArgumentOutOfRangeException) { return null; }
            string english = nearest.Names["en"];
            string weekday = when.DayOfWeek.ToString();
            string hour = (when.Hour / 6 * 6).ToString(CultureInfo.InvariantCulture);
            foreach (string[] row in forecasts)
            {
                if (row.Length < 10 || row[0] != english || row[1] != weekday || row[2] != hour) continue;
                int humidity;
                double temperature;
                if (!int.TryParse(row[8], NumberStyles.Integer, CultureInfo.InvariantCulture, out humidity)) return null;
                if (!double.TryParse(row[9], NumberStyles.Float, CultureInfo.InvariantCulture, out temperature)) return null;
                return new Dictionary<string, object>
                {
                    { "status", "ok" }, { "sky", row[3] }, { "precipitation", row[4] }, { "snow", row[5] },
                    { "wind", row[6] }, { "fog", row[7] }, { "humidity", humidity }, { "temperature", temperature }
                };
            }
            return null;
        }

        private static string Get(Dictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) ? value : null;
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                form[key] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return form;
        }

        private static List<string[]> ReadRows(string path)
        {
            List<string[]> rows = new List<string[]>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                if (line.Trim().Length > 0 && !line.StartsWith("#")) rows.Add(line.Split('\t'));
            return rows;
        }

        private static List<Place> LoadPlaces(string path)
        {
            List<Place> places = new List<Place>();
            foreach (string[] row in ReadRows(path))
            {
                Place place = new Place();
                place.Latitude = double.Parse(row[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                place.Longitude = double.Parse(row[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                foreach (string entry in row[2].Split(','))
                {
                    int eq = entry.IndexOf('=');
                    if (eq > 0) place.Names[entry.Substring(0, eq).Trim()] = entry.Substring(eq + 1).Trim();
                }
                places.Add(place);
            }
            return places;
        }
    }
}
