/*
 * Lists asset operations, numbered explicitly from zero to five in order.
 */
using UnityEngine;

public enum AssetAction{
	Download = 0,
	Load =1 ,
	Instantiate =2,
	Detroy =3,
	UnloadRes=4,
	UnloadBundle=5,
}
