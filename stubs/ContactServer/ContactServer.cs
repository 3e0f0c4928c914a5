// Stand-in for the contact service that ContactApiService calls, not the real service: it serves
// the five contact endpoints from a JSON data file and lets through only requests with the token.
using System.Globalization;
using System.Text.Json.Nodes;

namespace Stubs;

public static class ContactServer
{
    const string TimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

    // dotnet run --project stubs/ContactServer -- <data file> <token> <url>
    public static void Main(string[] args) => Start(args[0], args[1], args[2]).WaitForShutdown();

    public static WebApplication Start(string dataFile, string token, string url)
    {
        var contacts = JsonNode.Parse(File.ReadAllText(dataFile))!.AsArray().Select(c => c!).ToList();
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        var app = builder.Build();

        app.Use(async (context, next) =>
        {
            if (context.Request.Headers["X-Auth-Token"] == token) await next();
            else context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        });

        IResult List(JsonObject body, Func<JsonNode, bool> inScope)
        {
            if (!DateTime.TryParseExact((string?)body["modifiedTimeFrom"], TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var from))
                return Results.BadRequest();
            var data = contacts.Where(inScope)
                .Select(c => (contact: c, time: DateTime.ParseExact((string)c["modifiedTime"]!, TimeFormat, CultureInfo.InvariantCulture)))
                .Where(c => c.time >= from && !((bool)body["isDeletedSkip"]! && (bool)c.contact["isDeleted"]!))
                .OrderBy(c => c.time)
                .Take((int)body["contactNumberGet"]!)
                .Select(c => new { contactGuid = (string?)c.contact["contactGuid"], modifiedTime = (string?)c.contact["modifiedTime"], isDeleted = (bool)c.contact["isDeleted"]! });
            return Results.Ok(new { data });
        }
        bool OwnedBy(JsonNode contact, JsonObject body) => (string?)contact["ownerGuid"] == (string?)body["accountGuid"];
        JsonNode? Find(string contactGuid) => contacts.FirstOrDefault(c => (string?)c["contactGuid"] == contactGuid);

        app.MapPost("/customer/contact/get_list_from_time", (JsonObject body) => List(body, c => true));
        app.MapPost("/customer/contact/get_list_from_time_by_account", (JsonObject body) => List(body, c => OwnedBy(c, body) && (bool)c["isPrivate"]!));
        app.MapPost("/customer/contact/get_list_from_time_by_owner", (JsonObject body) => List(body, c => OwnedBy(c, body)));
        app.MapPost("/customer/contact/get_content", (string contactGuid) =>
            Find(contactGuid) is { } c ? Results.Ok(new { data = c["content"] }) : Results.NotFound());
        app.MapGet("/customer/contact/get_image_base64", (string contactGuid, string imageType) =>
            Find(contactGuid) is { } c ? Results.Ok(new { data = (string?)c["images"]?[imageType] }) : Results.NotFound());

        app.Start();
        return app;
    }
}
