// Stand-in for Boo.Lang.Hash from Unity's Boo library: the Flurry sample passes event parameters in it.
namespace Boo.Lang {

	public class Hash : System.Collections.Hashtable {
	}
}
