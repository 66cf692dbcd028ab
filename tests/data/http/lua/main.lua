-- Requests through LuaHttpMediator; each answer lands in got[key].
got = {}
local function keep(url, result, err, key) got[key] = {url = url, result = result, err = err} end

function get(url, key) LuaHttpMediator.AddRequest(url, function(...) keep(...) end, key) end
function texture(url, key) LuaHttpMediator.AddTexture2DRequest(url, function(u, r, e) keep(u, r, e, key) end) end
function post(url, key)
	LuaHttpMediator.AddFormRequest(url, {name = "fish", score = 12, data = "\0\1\255"}, function(...) keep(...) end, key)
end
function requesting(url) return LuaHttpMediator.isUrlRequesting(url) end
