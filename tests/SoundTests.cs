/*
 * Drives each weapon sound controller through Program.Load and Program.Main, then checks either
 * the AudioSources that loading leaves on the GameObject or the "time clip" lines each Play
 * prints, joined with "|". Run captures standard output for one Main call and restores it
 * afterwards. Tests that change Player.ShootingInterval put back 0.11 in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine clock, GameData.isSound and standard output are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundTests {
	// Runs the start as a user would and returns the lines the speaker printed.
	static string Run(string args) {
		// An earlier test may have left sound muted with "mute", so each run starts with it on.
		GameData.isSound = true;
		TextWriter console = Console.Out;
		StringWriter speaker = new StringWriter();
		Console.SetOut(speaker);
		try {
			// Main lets 5 more seconds pass after the last step, so chain steps scheduled within
			// that window still print.
			Assert.Equal(0, Program.Main(args.Split(' ')));
		} finally {
			// Restoring in finally keeps later output on the real console even when the assertion
			// throws.
			Console.SetOut(console);
		}
		// Trim drops the '\r' that a Windows newline leaves after splitting on '\n'; no output at
		// all gives "".
		return string.Join("|", speaker.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
	}

	[Theory]
	[InlineData("AugSoundController", "Shoot")]
	[InlineData("DeagleSoundController", "Shoot clipin clipout boltpull")]
	[InlineData("M4A1SoundController", "Shoot")]
	[InlineData("Mac10SoundController", "Shoot")]
	[InlineData("Mp5SoundController", "Shoot")]
	public void LoadAddsQuietSources(string controller, string clips) {
		// Load has already called Awake, so these are the sources Awake added, each named after
		// its AudioClip field.
		AudioSource[] sources = Program.Load(controller).gameObject.GetComponents<AudioSource>();
		Assert.Equal(clips, string.Join(" ", sources.Select(s => s.clip.name)));
		Assert.All(sources, s => Assert.True(!s.loop && !s.playOnAwake && s.volume == 1));
	}

	[Theory]
	[InlineData("AugSoundController", "0.00 Shoot|0.20 Shoot")]
	[InlineData("DeagleSoundController", "0.00 Shoot|0.20 Shoot")]
	[InlineData("M4A1SoundController", "0.00 Shoot|0.20 Shoot")]
	[InlineData("Mac10SoundController", "0.00 Shoot|0.10 Shoot|0.20 Shoot")]
	[InlineData("Mp5SoundController", "0.00 Shoot|0.20 Shoot")]
	public void ShotsCloserThanTheGapAreDropped(string controller, string expected) {
		// Shots fall at 0.00, 0.10 and 0.20; every controller but Mac10 drops the 0.10 shot.
		Assert.Equal(expected, Run(controller + " ShootSound 0.1 ShootSound 0.1 ShootSound"));
	}

	[Fact]
	public void DeagleShotGapIsThePlayersShootingInterval() {
		Player.ShootingInterval = 0.3f;
		try {
			// With a 0.3 gap, the 0.20 shot comes too soon after 0.00, but 0.40 does not.
			Assert.Equal("0.00 Shoot|0.40 Shoot", Run("DeagleSoundController ShootSound 0.2 ShootSound 0.2 ShootSound"));
		} finally {
			Player.ShootingInterval = 0.11f;
		}
	}

	[Theory]
	[InlineData("AugSoundController", "0.30 forearm|1.30 clipout|2.70 clipin|3.70 boltslap")]
	[InlineData("DeagleSoundController", "0.30 clipout|0.50 clipin|1.30 boltpull")]
	[InlineData("M4A1SoundController", "0.50 clipout|1.80 clipin|3.00 boltpull")]
	[InlineData("Mac10SoundController", "0.30 clipout|1.70 clipin|2.80 boltpull")]
	[InlineData("Mp5SoundController", "0.30 clipout|1.70 clipin|2.80 boltpull")]
	public void ReloadPlaysItsChain(string controller, string expected) {
		Assert.Equal(expected, Run(controller + " ClipSound"));
	}

	[Fact]
	public void DeagleSkipsAStepWhoseClipStillPlaysAndEndsThatChain() {
		// The second ClipSound at 0.10 adds no lines: the output matches a single reload.
		Assert.Equal("0.30 clipout|0.50 clipin|1.30 boltpull", Run("DeagleSoundController ClipSound 0.1 ClipSound"));
	}

	[Theory]
	[InlineData("AugSoundController", "0.00 boltpull")]
	[InlineData("DeagleSoundController", "0.00 boltpull")]
	[InlineData("M4A1SoundController", "0.00 destroy|0.40 boltpull|0.60 boltpull")]
	[InlineData("Mac10SoundController", "0.00 boltpull")]
	[InlineData("Mp5SoundController", "0.00 boltpull")]
	public void BoltpullPlays(string controller, string expected) {
		Assert.Equal(expected, Run(controller + " BoltpullSound"));
	}

	[Theory]
	[InlineData("AugSoundController")]
	[InlineData("DeagleSoundController")]
	[InlineData("M4A1SoundController")]
	[InlineData("Mac10SoundController")]
	[InlineData("Mp5SoundController")]
	public void MutedNothingPlays(string controller) {
		Assert.Equal("", Run(controller + " mute ShootSound ClipSound BoltpullSound"));
	}

	[Fact]
	public void MuteEndsARunningChain() {
		// Muting at 1.00 stops clipout from playing at 1.30, and unmuting at 1.50 does not resume
		// the chain.
		Assert.Equal("0.30 forearm|1.50 Shoot", Run("AugSoundController ClipSound 1 mute 0.5 unmute ShootSound"));
	}

	[Theory]
	[InlineData("Foo ClipSound")]
	[InlineData("AugSoundController Fire")]
	public void UnknownControllerOrMethodFails(string args) {
		Assert.NotEqual(0, Program.Main(args.Split(' ')));
	}
}
