/*
 * Loads the main menu and checks three things: the texture manager kept across levels, the frame
 * counter text, and a level card animation that runs on real time.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>
/// 主菜单的其它部分：贴图管理、帧率、实时的按钮动画
/// </summary>
public class MenuPartsTests
{
	public MenuPartsTests()
	{
		Play.fresh();
		Play.run("level 0");
	}

	[Fact]
	public void textureManagerIsKeptAndASecondOneGoes()
	{
		TextureUnload first = TextureUnload.textureManager;
		Assert.Equal("TextureUnload", first.name);
		Play.run("level 1");
		Assert.NotNull(Engine.Find("TextureUnload"));
		Play.run("level 0");
		// After level 1 and back, the first instance remains, and no object named TextureManager
		// is left.
		Assert.Same(first, TextureUnload.textureManager);
		Assert.Null(Engine.Find("TextureManager"));
		TextureUnload.loadTexture();
		Texture car1 = TextureUnload.car1;
		Texture[] textures = new Texture[]{TextureUnload.daoju1, TextureUnload.daoju2, TextureUnload.daoju4, TextureUnload.daoju5, car1, TextureUnload.car2, TextureUnload.jizhuangxiang, TextureUnload.cheku};
		Assert.Equal("daoju1 daoju2 daoju4 daoju5 car1 car2 jizhuangxiang cheku", string.Join(" ", Array.ConvertAll(textures, texture => texture.name)));
		// A second load keeps the same texture objects instead of replacing them.
		TextureUnload.loadTexture();
		Assert.Same(car1, TextureUnload.car1);
		TextureUnload.map = new GameObject("map");
		TextureUnload.unLoadMap();
		Assert.Null(TextureUnload.map);
	}

	[Fact]
	public void fpsShowsFiftyFramesASecond()
	{
		Play.run("wait 1.1");
		// Precision 1 rounds to one decimal place, so the shown rate must lie between 49.95 and
		// 50.05.
		Assert.Equal(50, float.Parse(Engine.Find("fps").guiText.text, CultureInfo.InvariantCulture), 1);
	}

	[Fact]
	public void clipEndsOnRealTimeAndTheReflectionFollows()
	{
		PauseButtonAnimation card = Play.find<PauseButtonAnimation>("LevelCard");
		Play.run("send LevelCard chooseLevelAnimation ChooseLevelDisplay", "send LevelCard playAnimation LevelCardMove");
		Assert.True(card.isPlayAnimation("LevelCardMove"));
		card.transform.position = new Vector3(0.1f, 0.6f, 1);
		// 0.3 s in, the clip is past its half; by 0.6 s it has finished at normalized time 1.
		Play.run("wait 0.3");
		Assert.Equal(0.35f, Engine.Find("LevelCardReflect").transform.position.y, 3);
		Assert.True(card.animation["LevelCardMove"].normalizedTime > 0.5f);
		Play.run("wait 0.3");
		Assert.False(card.isPlayAnimation("LevelCardMove"));
		Assert.Equal(1, card.animation["LevelCardMove"].normalizedTime);
		//播完的片段停用，不与下一个混合
		Assert.False(card.animation["LevelCardMove"].enabled);
		//循环时重新开始
		card.isLoop = true;
		// With isLoop set, 0.6 s after the replay the clip is playing again and is back near its
		// start.
		Play.run("send LevelCard playAnimation LevelCardMove", "wait 0.6");
		Assert.True(card.isStart && card.isPlayAnimation("LevelCardMove"));
		Assert.True(card.animation["LevelCardMove"].normalizedTime < 0.5f);
	}
}
