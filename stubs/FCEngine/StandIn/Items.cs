// Stand-in model (see ModelProxy): the engine's collections, read from and written to project JSON.
using System.Collections.Generic;

namespace FCEngine.StandIn
{
    public class Items<T> : List<T>
    {
        public void DeleteAt(int index) { RemoveAt(index); }
        public void DeleteAll() { Clear(); }
    }
}
