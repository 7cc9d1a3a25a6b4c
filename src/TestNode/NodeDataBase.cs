/*
 * Holds the plain data for one tree node: its name, its active and collapse flags, a
 * back-reference to the owning NodeBase, and lists of child, or-condition and and-condition nodes.
 * NodeBase creates one in Awake. GetChildrenNodes flattens the subtree, and Serialize writes the
 * object through JsonUtility.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TestNode
{
    public class NodeDataBase
    {
        public string nodeName;
        public bool isActive;
        public bool isCollapse;

        public NodeBase node;

        public List<NodeDataBase> childrenNodes = new();
        public List<NodeDataBase> orConditions = new();
        public List<NodeDataBase> andConditions = new();

        public NodeDataBase(NodeBase nodeMono)
        {
            node = nodeMono;
        }

        public virtual string Serialize()
        {
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// Lists the direct children in order, then appends each child's own descendants child by
        /// child. For a node A with children B and C, where B has child D, the result is [B, C, D].
        /// A cycle in childrenNodes would recurse without end.
        /// </summary>
        public List<NodeDataBase> GetChildrenNodes()
        {
            List<NodeDataBase> children = new();
            children.AddRange(childrenNodes);
            foreach (NodeDataBase node in childrenNodes)
            {
                children.AddRange(node.GetChildrenNodes());
            }
            return children;
        }
    }
}
