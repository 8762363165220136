// Hosts MVC controllers and registers services by walking the ABP module graph.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers().Services.AddApplication<Zalvotia.Ics.ComponentManagement.ComponentManagementApplicationModule>();
var app = builder.Build();
app.MapControllers();
app.Run();
