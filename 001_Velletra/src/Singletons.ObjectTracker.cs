/*
 * Exposes one shared session object tracker, created on the class's first use.
 */
using Velletra.EngineConnector;

public static partial class Singletons
{
    private static readonly SessionObjectTracker sessionObjectTracker = new SessionObjectTracker();

    public static SessionObjectTracker SessionObjectTracker() => sessionObjectTracker;
}
