/*
 * Builds a scene by hand from the scripts below, starts GameManager, then reads commands until
 * input ends. "Fall" lowers Stars by one. Any other line invokes the public parameterless
 * GameManager method of that name, and unmatched names do nothing because GetMethod returns null.
 * The empty first pass only prints the starting state.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

SceneManager.LoadScene(1);
var ui = Add<UIManager>();
GameObject[] panels = [ui.hud = new(), ui.winPanel = new(), ui.lostPanel = new(), ui.revivePanel = new()];
ui.stars = new() { images = [new(), new(), new()] };
ui.progress = new();
var sound = Add<SoundManager>();
sound.stageComplete = sound.won = sound.lost = new();
var levels = Add<LevelManager>();
levels.levels = [new() { levelID = 1, LevelStagesIDs = [0, 0] }, new() { levelID = 2, LevelStagesIDs = [0] }];
levels.currentLevel = levels.levels[0];
var stage = Add<Spawner>().gameObject;
stage.AddComponent<CheckLine>();
levels.stageAssets = [new() { prefab = stage }];
Add<CandySetManager>();
Add<CameraController>();
Add<Player>();
Add<Example>();
var game = Add<GameManager>();
game.stages = [new(null), new(null)];
typeof(GameManager).GetField("winEffect", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, new ParticleSystem());
game.SendMessage("Start");

for (var line = ""; line != null; line = Console.ReadLine())
{
	if(line == "Fall")
		game.Stars--;
	else
		typeof(GameManager).GetMethod(line, [])?.Invoke(game, null);
	// Panel index follows the order hud, win, lost, revive; -1 means no panel is shown.
	Console.WriteLine($"{ui.CurrentStage} {game.Stars} {Array.FindIndex(panels, p => p.activeSelf)} {levels.currentLevel.levelID}");
}
