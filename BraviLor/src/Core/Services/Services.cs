// Imported by SotfModsService; the namespace holds nothing the code uses.
namespace BraviLor.Core.Services;
