/*
 * Checks that PlayerPrefsX writes int, float and string arrays and a Vector3 into PlayerPrefs and
 * reads them back unchanged. A missing key gives an empty array, or the given default repeated the
 * given number of times. An empty array is refused and no key is written. Every test starts from
 * cleared prefs, and the assembly attribute runs the tests one at a time, since they all share the
 * static engine, clock and prefs.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Job 10: arrays and a Vector3 kept in PlayerPrefs.
public class PlayerPrefsXTests
{
	public PlayerPrefsXTests()
	{
		PlayerPrefs.DeleteAll();
	}

	[Fact]
	public void ArraysAndVectorComeBackAsWritten()
	{
		Assert.True(PlayerPrefsX.SetIntArray("ints", new[] { 5, -2, 40 }));
		Assert.Equal(new[] { 5, -2, 40 }, PlayerPrefsX.GetIntArray("ints"));
		Assert.True(PlayerPrefsX.SetFloatArray("floats", new[] { 1.5f, -0.25f }));
		Assert.Equal(new[] { 1.5f, -0.25f }, PlayerPrefsX.GetFloatArray("floats"));
		Assert.True(PlayerPrefsX.SetStringArray("names", new[] { "Santa", "Rudolph" }));
		Assert.Equal(new[] { "Santa", "Rudolph" }, PlayerPrefsX.GetStringArray("names"));
		PlayerPrefsX.SetVector3("at", new Vector3(1, 2.5f, -3));
		Vector3 at = PlayerPrefsX.GetVector3("at");
		Assert.Equal(new[] { 1f, 2.5f, -3f }, new[] { at.x, at.y, at.z });
	}

	[Fact]
	public void MissingKeysGiveTheDefaults()
	{
		Assert.Empty(PlayerPrefsX.GetIntArray("none"));
		Assert.Equal(new[] { 7, 7, 7 }, PlayerPrefsX.GetIntArray("none", 7, 3));
		Assert.Equal(new[] { 0.5f, 0.5f }, PlayerPrefsX.GetFloatArray("none", 0.5f, 2));
		Assert.Equal(new[] { "-", "-" }, PlayerPrefsX.GetStringArray("none", "-", 2));
		Assert.Equal(0f, PlayerPrefsX.GetVector3("none").x);
	}

	[Fact]
	public void AnEmptyArrayIsRefused()
	{
		Assert.False(PlayerPrefsX.SetIntArray("ints", new int[0]));
		Assert.False(PlayerPrefsX.SetFloatArray("floats", new float[0]));
		Assert.False(PlayerPrefsX.SetStringArray("names", new string[0]));
		Assert.False(PlayerPrefs.HasKey("ints") || PlayerPrefs.HasKey("floats") || PlayerPrefs.HasKey("names"));
	}
}
