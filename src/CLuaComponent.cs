/*
 * Binds a Lua table to four lifecycle functions looked up by name once in Init, which must run
 * before any other call. Each forwarder passes the table back to its Lua function and does nothing
 * when the table lacks that function.
 */
using XLua;
using Object = UnityEngine.Object;

public class CLuaComponent
{
    public LuaTable Table
    {
        get
        {
            return _table; 
        }
    }


    public delegate void LuaComponentDelegate(LuaTable table);
    protected LuaTable _table;
    protected int _id;
    protected LuaComponentDelegate _funcAwake;
    protected LuaComponentDelegate _funcOnEnable;
    protected LuaComponentDelegate _funcOnDisable;
    protected LuaComponentDelegate _funcOnDestroy;

    public int Id
    {
        get { return _id; }
    }

    public void Init(int id, LuaTable table)
    {
        _id = id;
        _table = table;
        _funcAwake = _table.Get<LuaComponentDelegate>("Awake");
        _funcOnEnable = _table.Get<LuaComponentDelegate>("OnEnable");
        _funcOnDisable = _table.Get<LuaComponentDelegate>("OnDisable");
        _funcOnDestroy = _table.Get<LuaComponentDelegate>("OnDestroy");
    }
    public void Awake()
    {
        _funcAwake?.Invoke(_table);
    }
    public void OnEnable()
    {
        _funcOnEnable?.Invoke(_table);
    }
    public void OnDisable()
    {
        _funcOnDisable?.Invoke(_table);
    }
    public void OnDestroy()
    {
        // After the Lua OnDestroy runs, the cached delegates and the table are released, so Table
        // is null afterwards and later lifecycle calls do nothing.
        _funcOnDestroy?.Invoke(_table);
        _funcAwake = null;
        _funcOnEnable = null;
        _funcOnDisable = null;
        _funcOnDestroy = null;
        _table.Dispose();
        _table = null;
    }
}
