-- The update's Lua side. A file list reads "core <force 0|1> <version> <file url>", then "<name> <md5>" lines.
UpdateFileListHelp = {}

local function arraylist(t)
	local l = System.Collections.ArrayList.New()
	for _, v in ipairs(t) do l:Add(v) end
	return l
end

local function parse(path)
	local f = io.open(path, "rb")
	local text = f:read("a")
	f:close()
	local force, ver, url = text:match("^core (%d) (%d+) (%S+)")
	local names, md5s = {}, {}
	for name, md5 in text:gmatch("\n(%S+) (%x+)") do
		names[#names + 1] = name
		md5s[#md5s + 1] = md5
	end
	return force == "1", arraylist(names), arraylist(md5s), url, tonumber(ver)
end

function UpdateFileListHelp.CheckCoreVersion(dataPath, resPath)
	return parse(dataPath .. "LastdownFList.txt")
end

-- The last list is still good when it carries the version asked for.
function UpdateFileListHelp.CheckLastDownloadVersion(dataPath, ver)
	local force, names, md5s, url, v = parse(dataPath .. "LastdownFList.txt")
	return v == ver, names, md5s, url
end

function UpdateFileListHelp.CheckGameUpdeteResource(text, dataPath)
	handed = text
end
