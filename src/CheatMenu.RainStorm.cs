/*
 * Sets the cloud state of the given weather system and picks a target storm factor from that
 * system's own per-intensity fields.
 */
using Sons.Atmosphere;
using TheForest.World;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
	private void ApplyRainStorm(WeatherSystem weatherSystem, WeatherSystem.RainType rainType)
	{
		weatherSystem.CloudStateValue = (CloudState)3;
		// Any other rain type leaves the storm factor unchanged, but the cloud state above is
		// still set.
		switch (rainType)
		{
			case WeatherSystem.RainType.Light:
				weatherSystem.SetTargetStormFactor(weatherSystem._lightRainCloudStormFactor);
				break;
			case WeatherSystem.RainType.Medium:
				weatherSystem.SetTargetStormFactor(weatherSystem._mediumRainCloudStormFactor);
				break;
			case WeatherSystem.RainType.Heavy:
				weatherSystem.SetTargetStormFactor(weatherSystem._heavyRainCloudStormFactor);
				break;
		}
	}
}
