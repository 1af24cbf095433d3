/*
 * Stand-in for the launcher's backend (the game's server with sign-in), not the real service. Run it
 * with --urls http://127.0.0.1:<port> and --StandIn:BlobEndpoint=<Azurite blob URL>, or through
 * stubs/start-services.sh, which starts Azurite beside it.
 */
using BraviLor.Backend.StandIn;

BackendStandIn.Create(args).Run();
