// Small working replacement of Hypertext.RegexHypertext (a Text whose regex matches are clickable): not the real library.
// Each match of each registered pattern gets a child object `linkN` carrying the match in the pattern's colour (what the
// stand-in renderer shows) and a click handler that calls the pattern's callback with the matched text.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Hypertext
{
    public class RegexHypertext : Text
    {
        readonly List<(string pattern, Color color, Action<string> callback)> _entries = new List<(string, Color, Action<string>)>();
        readonly List<GameObject> _links = new List<GameObject>();

        public override string text
        {
            get => base.text;
            set
            {
                base.text = value;
                RefreshLinks();
            }
        }

        public void OnClick(string regexPattern, Color color, Action<string> onClick)
        {
            _entries.Add((regexPattern, color, onClick));
            RefreshLinks();
        }

        void RefreshLinks()
        {
            foreach (var go in _links)
            {
                DestroyImmediate(go);
            }
            _links.Clear();
            foreach (var entry in _entries)
            {
                foreach (Match match in Regex.Matches(base.text, entry.pattern))
                {
                    var go = new GameObject("link" + _links.Count);
                    go.transform.SetParent(transform, false);
                    var label = go.AddComponent<Text>();
                    label.text = match.Value;
                    label.color = entry.color;
                    go.AddComponent<HypertextLink>().onClick = () => entry.callback(match.Value);
                    _links.Add(go);
                }
            }
        }
    }

    public class HypertextLink : MonoBehaviour, IPointerClickHandler
    {
        public Action onClick;

        public void OnPointerClick(PointerEventData eventData)
        {
            onClick?.Invoke();
        }
    }
}
