/*
 * Declares a MonoBehaviour holding only an app ID constant, and an empty sealed class.
 */
using UnityEngine;

public class BuglyInit : MonoBehaviour {
	const string BuglyAppID = "YOUR APP ID GOES HERE" ;
}


public sealed class BuglyAgent {

}
