using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundPoolTests : Play
{
	[Fact]
	public void ClipsGoToChannelsOfTheNamedGroupUntilItIsFull()
	{
		Begin();
		sfx pool = Find<sfx>("_HoldAll");
		AudioClip drum = (AudioClip)Resources.Load("SFX/drum", typeof(AudioClip));
		Assert.Null(pool.loadSound(drum, "Ambient"));

		// The menu's click holds one of the 16 channels but is idle: the 15 free ones go first, then it is reused.
		AudioSource click = pool.audioGroups[0].source.First(s => s.clip);
		List<AudioSource> given = new List<AudioSource>();
		for (AudioSource channel; given.Count <= 16 && (channel = pool.loadSound(drum, "Sfx")) != null; channel.Play()) given.Add(channel);
		Assert.Equal(16, given.Distinct().Count());
		Assert.Same(click, given.Last());
		Assert.All(given, s => Assert.Same(drum, s.clip));

		pool.stopLayer("Sfx");
		Assert.False(pool.isGroupPlaying("Sfx"));
		Assert.True(pool.isGroupPlaying("Background"));
		Assert.NotNull(pool.loadSound(drum, "Sfx"));
	}
}
