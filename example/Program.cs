// The start: loads the game's scene as the engine would, and the scripts' output shows what they do.
GameScene.Load();
