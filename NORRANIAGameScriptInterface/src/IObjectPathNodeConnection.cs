/*
 * Declares a map object that connects two path nodes, A and B, and holds a direction and a
 * connection type for that link.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPathNodeConnection : IObject {
        /// <summary>
        /// Both ends are typed as IObjectPathNode, so only path nodes can be joined.
        /// </summary>
        public abstract IObjectPathNode GetPathNodeA();
        public abstract void SetPathNodeA(IObjectPathNode pathNodeA);
        public abstract IObjectPathNode GetPathNodeB();
        public abstract void SetPathNodeB(IObjectPathNode pathNodeB);

        public abstract PathNodeConnectionDirection GetConnectionDirection();
        public abstract void SetConnectionDirection(PathNodeConnectionDirection value);
        public abstract PathNodeConnectionType GetConnectionType();
        public abstract void SetConnectionType(PathNodeConnectionType value);
    }
}
