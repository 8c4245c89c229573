/*
 * Exposes one shared session controller, created when the class is first used.
 */
using Velletra.EngineConnector.Comm;

public static partial class Singletons
{
    private static readonly SessionController sessionController = new SessionController();

    public static SessionController SessionController() => sessionController;
}
