// Stand-in for the in-app billing service: it holds the store's buttons (inapp) and sells nothing,
// so every purchase stays unpaid.
using UnityEngine;

public class InappPurchases : MonoBehaviour {
	public GameObject[] inapp;
}
