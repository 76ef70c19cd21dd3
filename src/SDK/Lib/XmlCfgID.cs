/*
 * Three XML config ids: market zero, map one, snowball two.
 */
namespace SDK.Lib
{
	public enum XmlCfgID
	{
     eXmlMarketCfg = 0,
	 eXmlMapCfg,
     eXmlSnowBallCfg,
	}
}
