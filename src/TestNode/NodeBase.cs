/*
 * A UI component for one tree node that keeps its state in a NodeDataBase and keeps the visuals
 * separate. Awake creates that data from the GameObject's name, finds the "childrenPos" transform
 * and the first Text child, and then applies the active and collapse flags. AddChild links the
 * child's data into this node's list and reparents the child's transform under childrenPos, so the
 * data tree and the scene hierarchy stay in step. The other methods only read the data: to collect
 * descendants, to evaluate conditions, or to refresh the visuals.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace TestNode
{
    /// <summary>
    /// UI上节点的表示，数据和逻辑分离 
    /// </summary>
    public class NodeBase : MonoBehaviour
    {
        public NodeDataBase data;
        Text _nameLabel;
        Transform _childrenPos;
        public bool IsCollapse { get => data.isCollapse; }
        public bool IsActive { get => data.isActive; }
        public string NodeName { get => data.nodeName; }

        /// <summary>
        /// Returns every descendant, not only the direct children, because the data's listing
        /// recurses. Each data entry is mapped back to its component through the data's node
        /// reference.
        /// </summary>
        public List<NodeBase> GetChildrenNodes()
        {
            List<NodeDataBase> childrenNodes = data.GetChildrenNodes();
            List<NodeBase> res = new();
            foreach (NodeDataBase childNodeData in childrenNodes)
            {
                res.Add(childNodeData.node);
            }
            return res;
        }

        /// <summary>
        /// The node is satisfied only when every and-condition is active and at least one
        /// or-condition is active. An empty and-list passes, but an empty or-list always yields
        /// false. For example, and=[active] with or=[] returns false.
        /// </summary>
        public bool IsSatisfy()
        {
            var res = true;
            foreach (NodeDataBase node in data.andConditions)
            {
                res = res && node.isActive;
            }
            if (!res)
                return false;
            foreach (NodeDataBase node in data.orConditions)
            {
                if (node.isActive)
                    return true;
            }
            return false;
        }

        public void AddChild(NodeBase node) 
        {
            data.childrenNodes.Add(node.data);
            // Uses _childrenPos, which is set in Awake, so this node's Awake must already have
            // run.
            node.transform.SetParent(_childrenPos);
        }

        void Awake()
        {
            // Data exists only from here on, so reading IsActive, NodeName or the other properties
            // before Awake dereferences null.
            data = new(this);
            data.nodeName = gameObject.name;

            _childrenPos = transform.Find("childrenPos");
            _nameLabel = GetComponentInChildren<Text>(true);

            RefreshSelf();
        }

        public void RefreshSelf()
        {
            RefreshActive();
            RefreshCollapse();
        }

        public void RefreshName()
        {
            // RefreshSelf does not call this, so the label changes only when this method is called
            // explicitly.
            _nameLabel.text = NodeName;
        }

        public void RefreshActive()
        {
            // Adds GrayCtrl if it is missing, then enables it exactly when the node is active.
            transform.AddMissingComponent<GrayCtrl>().enabled = IsActive;
        }

        public void RefreshCollapse()
        {
            foreach (NodeDataBase child in data.childrenNodes)
            {
                // Each direct child's GameObject is active exactly when this node's isCollapse is
                // true. Deeper descendants are not touched here.
                child.node.gameObject.SetActive(data.isCollapse);
            }
        }
    }
}
