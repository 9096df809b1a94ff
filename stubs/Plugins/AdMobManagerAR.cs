// Stand-in for the AdMob ad plug-in. There is no ad service here: no ad is ever displayed unless a
// test sets displayed.
using UnityEngine;

public class AdMobManagerAR : MonoBehaviour
{
	public bool displayed;
}
