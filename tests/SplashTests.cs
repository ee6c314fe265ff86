/*
 * Boot lands on the splash, which draws TaptoCon and waits through plain frames until a key or a
 * tap opens the menu.
 */
using Xunit;

public class SplashTests
{
	[Fact]
	public void AKeyOrATapOpensTheMenu()
	{
		Assert.Contains("scene splash", Play.Boot());
		Assert.Contains("gui texture TaptoCon 0,0,1000,600", Play.Run(""));
		Assert.DoesNotContain("scene menu", Play.Run(""));
		Assert.Contains("+Menu", Play.Run("key Space"));
		Play.Boot();
		Assert.Contains("scene menu", Play.Run("tap 500 300"));
	}
}
