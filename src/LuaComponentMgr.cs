/*
 * Keeps the Lua components of one GameObject in a dictionary keyed by id and forwards the Unity
 * lifecycle messages to each of them. Components added after Awake are brought up to the manager's
 * current state. Destroying the GameObject destroys and disposes every component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using Object = UnityEngine.Object;

public class LuaComponentMgr : MonoBehaviour
{
    /// <summary>
    /// _awaked and _enabled record which messages the manager has already received, so late
    /// components can be replayed to match.
    /// </summary>
    private bool _awaked;
    private bool _enabled;
    protected Dictionary<int, CLuaComponent> _componentDict = new Dictionary<int, CLuaComponent>();

    public static LuaComponentMgr CreateOrGet(GameObject go)
    {
        return go.AddMissingComponent<LuaComponentMgr>();
    }
    public static LuaComponentMgr CreateOrGet(Transform go)
    {
        return CreateOrGet(go.gameObject);
    }

    public CLuaComponent AddLuaComponent(int id, LuaTable table)
    {
        CLuaComponent component = new CLuaComponent();
        component.Init(id, table);
        // Adding an existing id destroys the old entry, so its table is disposed, then replaces it.
        if (_componentDict.TryGetValue(id, out var old))
            old.OnDestroy();
        _componentDict[id] = component;
        if (_awaked)
        {
            component.Awake();
            component.OnEnable();
            // A component added while the manager is disabled still sees Awake and OnEnable,
            // followed at once by OnDisable.
            if (!_enabled)
            {
                component.OnDisable();
            }
        }
        return component;
    }

    public LuaTable GetLuaComponentSelf(int id)
    {
        CLuaComponent component;
        if(_componentDict.TryGetValue(id, out component))
        {
            return component.Table;
        }
        return null;
    }

    protected void Awake()
    {
        _awaked = true;
        using(var e = _componentDict.GetEnumerator())
        {
            while(e.MoveNext())
            {
                e.Current.Value.Awake();
            }
        }
    }
    protected virtual void OnEnable()
    {
        // This guard, and the matching one in OnDisable, keep repeated enable or disable messages
        // from reaching components twice.
        if(_enabled)
        {
            return;
        }
        _enabled = true;
        using (var e = _componentDict.GetEnumerator())
        {
            while (e.MoveNext())
            {
                e.Current.Value.OnEnable();
            }
        }
    }
    protected virtual void OnDisable()
    {
        if(!_enabled)
        {
            return;
        }
        _enabled = false;
        using (var e = _componentDict.GetEnumerator())
        {
            while (e.MoveNext())
            {
                e.Current.Value.OnDisable();
            }
        }
    }
    protected void OnDestroy()
    {
        using (var e = _componentDict.GetEnumerator())
        {
            while (e.MoveNext())
            {
                e.Current.Value.OnDestroy();
            }
        }
        // Clearing after destruction leaves no entries pointing at disposed tables.
        _componentDict.Clear();
    }
}
