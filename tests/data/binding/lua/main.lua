-- Entry script of the binding tests: functions the tests call by name, each going through the wraps.
Binding = {}

function Binding.WriteFiles(dir)
    FileUtility.IOCreateDirectory(dir .. "/made/deep")
    FileUtility.IOWriteFileText(dir .. "/text/note.txt", "net caught 3 fish")
    FileUtility.IOWriteFileBytes(dir .. "/bytes/data.bin", { 1, 2, 255 })
end

-- Own member (GetClassType of its wrap) and one only the base type's wrap has; an enum's values.
function Binding.Instance()
    local p = AndroidCrossPlatform.New()
    return p:GetClassType(), p:OnAchivePlatformConfigLoagingIpadScreen(), UnityEngine.GameObject.GetClassType(),
        UnityEngine.LightType.Point, UnityEngine.LightType.IntToEnum(1)
end

function Binding.WrongCount()
    return pcall(FileUtility.IOWriteFileText, "only a path")
end

function Binding.OnObject(go)
    Binding.got = go
end

function Binding.Log()
    Debugger.Log("{0} caught {1}", "net", 3)
    Debugger.LogWarning("seat {0}", 2)
    Debugger.LogError("{0}", "lost")
end
