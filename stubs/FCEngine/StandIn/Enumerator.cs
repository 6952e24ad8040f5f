// Stand-in model (see ModelProxy): the engine's enumerator over a collection of model objects.
namespace FCEngine.StandIn
{
    public class Enumerator : System.Collections.IEnumerator
    {
        readonly System.Collections.IEnumerator items;

        public Enumerator(System.Collections.IEnumerator items) { this.items = items; }

        public object Current { get { return items.Current; } }
        public bool MoveNext() { return items.MoveNext(); }
        public void Reset() { items.Reset(); }
    }
}
