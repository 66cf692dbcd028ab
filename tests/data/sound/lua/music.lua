-- Background music through MusicPlayer, as a page plays it; the test reads `music` back.
local p = MusicPlayer.Play("Background", 0.8, true)
music = { playing = p.IsPlaying, volume = p.Volume }
local none = MusicPlayer.Play("no_such_music", 1, false)
music.none = none.IsPlaying
local again = MusicPlayer.Play("background", 0.6, true)
music.same = again == p and none == p
again:OnVolumeChange(0.5)
again.Loop = false
again:OnPlay()
music.again = again.IsPlaying
