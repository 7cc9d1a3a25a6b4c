/*
 * Creates node prefab instances under this transform and lays them out as a tree. Awake hands the
 * serialized material to GrayCtrl's static field. Draw clears all previous children, builds a root
 * with two children and stores the root in startNode. Add instantiates a new child under a given
 * node and links it. RefreshPos then needs startNode set: it puts the root at the origin and walks
 * the data tree recursively. It stacks each node's direct children vertically at the x position
 * passed in for that node.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TestNode
{
    /// <summary>
    /// 构建树的整体结构，用于表现
    /// </summary>
    public class NodeGraphic : MonoBehaviour
    {
        [SerializeField] public GameObject prefab;
        [SerializeField] public float nodeDistance;

        [SerializeField] public NodeBase startNode;

        [SerializeField] public Material gray;

        void Awake()
        {
            // The field is static, so this assignment is shared by every GrayCtrl rather than held
            // per instance.
            GrayCtrl._grayMat = gray;
        }

        /// <summary>
        /// 画树
        /// </summary>
        public void Draw()
        {
            transform.DestroyChildren(true);//把以前的都销毁，然后重新画
            // All three nodes start at the origin. Draw only links them, and they keep overlapping
            // until RefreshPos runs.
            RectTransform startRectTransform = Instantiate(prefab, transform).transform as RectTransform;
            startRectTransform.anchoredPosition = Vector3.zero;
            NodeBase n = startRectTransform.AddMissingComponent<NodeBase>();
            RectTransform andCondition = Instantiate(prefab, transform).transform as RectTransform;
            andCondition.anchoredPosition = Vector3.zero;
            NodeBase and = andCondition.AddMissingComponent<NodeBase>();
            RectTransform orCondition = Instantiate(prefab, transform).transform as RectTransform;
            orCondition.anchoredPosition = Vector3.zero;
            NodeBase or = orCondition.AddMissingComponent<NodeBase>();
            // AddChild moves both nodes under the root's childrenPos. This relies on the NodeBase
            // Awake having already created data and found childrenPos when the component was
            // added.
            n.AddChild(and);
            n.AddChild(or);
            startNode = n;
        }

        public void RefreshPos()
        { 
            Vector2 startPos = Vector2.zero;
            // Throws if startNode is unset, so Draw or the inspector must assign it first.
            startNode.GetComponent<RectTransform>().anchoredPosition = startPos;
            RefreshPos(startNode, startPos);
        }

        /// <summary>
        /// num counts the direct children, and x stays at pos.x. With height 100 and 3 children, y
        /// starts at 150 and children land at 50, -50 and -150; each child places its own children.
        /// </summary>
        private void RefreshPos(NodeBase node, Vector2 pos)
        {
            // Every child inherits the parent's x. Only y changes per child, and it is recomputed
            // from zero for each level.
            Vector2 tempPos = new Vector2(pos.x, 0);
            //每层的间距
            float offsetY = node.transform.GetRectTransformHeight();
            int num = node.data.childrenNodes.Count;//子节点的数量
            Debug.Log(num);
            // For an even count, extra is negative. With a height of 100 and 2 children, y starts
            // at 100*1-50=50 and the children land at -50 and -150. With no children the loop is
            // skipped.
            float extra = num % 2 == 0 ? -offsetY / 2 : offsetY / 2;
            tempPos.y = (offsetY * (num / 2)) + extra;//从最小的那个开始算，需要上面有多少个节点，然后给上偏移
            // Children are visited in list order. Each one receives its own position, so its
            // children are stacked at its x.
            foreach (NodeBase child in node.data.childrenNodes.ConvertAll(childData => childData.node))
            {
                tempPos.y -= offsetY;//每次减去间隔
                child.GetComponent<RectTransform>().anchoredPosition = tempPos;
                RefreshPos(child, tempPos);
            }
        }

        public void Add(NodeBase node)
        {
            // Instantiated under the node itself. AddChild then reparents it under the node's
            // childrenPos.
            RectTransform child = Instantiate(prefab, node.transform).transform as RectTransform;
            child.anchoredPosition = Vector3.zero;
            NodeBase n = child.AddMissingComponent<NodeBase>();
            node.AddChild(n);
        }
    }
}
