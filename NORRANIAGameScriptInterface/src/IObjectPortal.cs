/*
 * Declares a map object that holds an enter direction, an exit direction, and a destination of the
 * same portal type, so portals can be linked to one another.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPortal : IObject {
        public abstract PortalDirection GetEnterDirection();
        public abstract void SetEnterDirection(PortalDirection value);
        public abstract PortalDirection GetExitDirection();
        public abstract void SetExitDirection(PortalDirection value);
        public abstract IObjectPortal GetDestinationPortal();
        public abstract void SetDestinationPortal(IObjectPortal portal);
    }
}
