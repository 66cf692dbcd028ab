-- Names the sound bundles to load and the audio manager's prefab in them.
SoundResourceHelp = {}
function SoundResourceHelp.OnLoadPageResource() return "sound_common", "sound_fish" end
function SoundResourceHelp.OnLoadAudoManagerAssetBundle() return "sound_common" end
function SoundResourceHelp.OnLoadAudoManager() return "AudioManager" end
