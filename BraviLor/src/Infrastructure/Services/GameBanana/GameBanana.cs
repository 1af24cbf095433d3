// Imported by ThunderstoreService; these namespaces hold nothing the code uses.
namespace BraviLor.Infrastructure.Services.GameBanana
{
}

namespace BraviLor.Infrastructure.Services.GameBanana.Api
{
}
