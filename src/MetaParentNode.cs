/*
 * Groups two lists of key/value nodes; both lists start null, not empty.
 */
using System.Collections.Generic;

namespace BRAROVO
{
    public class MetaParentNode
    {
        public List<MetaRootNode> Node { get; set; } = null;
        public List<MetaRootNode> Metadata { get; set; } = null;
    }
}
