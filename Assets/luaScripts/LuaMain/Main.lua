-- Lua登录入口: luaSvrManagerNew.DoLuaLoginLogic 执行 require 'LuaMain/Main'

-- xpcall 的错误处理: 返回带调用栈的错误信息
ERR_HANDLER = function(err)
    return debug.traceback(tostring(err), 2)
end

CS.luaSvrManagerNew.getInstance().IsLoaded = true
print("Lua登录逻辑开始")
