// Stand-in for the fuel-price backend that App.BackendUrl points at, which can't be had here. Every
// answer is computed from the weekly prices in prices.json beside it, newest week first.
using System.Globalization;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
if (builder.Configuration["urls"] == null)
    builder.WebHost.UseUrls("http://localhost:5000");
var app = builder.Build();

var weeks = JsonSerializer.Deserialize<Week[]>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "prices.json")),
    new JsonSerializerOptions(JsonSerializerDefaults.Web))!;
var culture = CultureInfo.InvariantCulture;

string Price(decimal price) => "RM " + price.ToString("0.00", culture);

// "+" for a rise, "-" for a fall, no sign when unchanged.
string Change(decimal change, string unit) =>
    (change > 0 ? "+" : change < 0 ? "-" : "") + unit + Math.Abs(change).ToString("0.00", culture);

app.MapGet("/api/petrol/today-prices", () =>
{
    Week now = weeks[0], before = weeks[1];
    return new
    {
        priceForRon97 = Price(now.Ron97),
        changeForRon97 = Change(now.Ron97 - before.Ron97, "RM "),
        priceForRon95 = Price(now.Ron95),
        changeForRon95 = Change(now.Ron95 - before.Ron95, "RM "),
        priceForDiesel = Price(now.Diesel),
        changeForDiesel = Change(now.Diesel - before.Diesel, "RM "),
        fromDate = now.From.ToString("dd MMMM yyyy", culture),
        toDate = now.To.ToString("dd MMMM yyyy", culture)
    };
});

app.MapGet("/api/petrol/history-prices/{grade}", (string grade) =>
{
    Func<Week, decimal>? price = grade switch
    {
        "ron97" => week => week.Ron97,
        "ron95" => week => week.Ron95,
        "diesel" => week => week.Diesel,
        _ => null
    };
    if (price == null)
        return Results.NotFound();

    // Each change is against the week below; the oldest week has nothing to compare with.
    return Results.Ok(weeks.Select((week, i) => new
    {
        id = (i + 1).ToString(culture),
        date = week.From.ToString("dd MMMM", culture),
        price = Price(price(week)),
        change = Change(i + 1 < weeks.Length ? price(week) - price(weeks[i + 1]) : 0, "")
    }));
});

app.Run();

record Week(DateTime From, DateTime To, decimal Ron97, decimal Ron95, decimal Diesel);
