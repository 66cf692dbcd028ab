-- Sound effects and music through the audio manager, as the game's scripts play them.
AudioManager.Instance:PlaySFX("sound_button", 1, false)
AudioManager.Instance:PlayMusic("Background", 0.4, true)
AudioManager.Instance:PlaySFX("sound_none", 1, false)
