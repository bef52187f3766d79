using UnityEngine;

/// <summary>
/// Turns this object toward the first live target of the current level. GUIManager.Instance.levels
/// 1 to 10 select Target to Target9. Other values leave the rotation untouched.
/// </summary>
public class LookAtTargetController: MonoBehaviour {
	public Transform[] Target;
	public GameObject[] Targets;
	public Transform[] Target1;
	public Transform[] Target2;
	public Transform[] Target3;
	public Transform[] Target4;
	public Transform[] Target5;
	public Transform[] Target6;
	public Transform[] Target7;
	public Transform[] Target8;
	public Transform[] Target9;
	public Transform[] Target10;
	Transform tarObj,tarObj1,tarObj2,tarObj3,tarObj4,tarObj5,tarObj6,tarObj7,tarObj8,tarObj9,tarObj10;
	public bool smooth = true;

	public float damping = 6.0f;
	
	void Start ()
	{
	}
	/// <summary>
	/// This runs in LateUpdate so that targets moved during this frame's Update are faced at their
	/// final positions.
	/// </summary>
	void LateUpdate()
	{	if(GUIManager.Instance.levels==1){
		// Destroyed Unity objects compare equal to null, so once a target is destroyed the next
		// entry is chosen. Only indexes up to the first non-null entry are read. If all are null,
		// all ten are read and the array needs ten entries.
		if(Target[0]!=null){
			tarObj=Target[0];
		}else if(Target[1]!=null){
			tarObj=Target[1];
		}else if(Target[2]!=null){
			tarObj=Target[2];
		}else if(Target[3]!=null){
			tarObj=Target[3];
		}else if(Target[4]!=null){
			tarObj=Target[4];
		}else if(Target[5]!=null){
			tarObj=Target[5];
		}else if(Target[6]!=null){
			tarObj=Target[6];
		}else if(Target[7]!=null){
			tarObj=Target[7];
		}else if(Target[8]!=null){
			tarObj=Target[8];
		}else if(Target[9]!=null){
			tarObj=Target[9];
		}
		
				// When nothing matches, tarObj keeps its last pick. If that pick was destroyed,
				// this check fails and no turn happens.
				if(tarObj!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj.position - transform.position);
						// t is deltaTime * damping. At 60 fps with damping 6 that is 0.1, which
						// closes 10% of the remaining angle each frame. A t of 1 or more snaps
						// straight to the target.
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj);
					}
				}
	}else if(GUIManager.Instance.levels==2){
		// Level 2 uses the same rule over Target1, cached in its own tarObj1, so a pick from
		// another level never carries over.
		if(Target1[0]!=null){
			tarObj1=Target1[0];
		}else if(Target1[1]!=null){
			tarObj1=Target1[1];
		}else if(Target1[2]!=null){
			tarObj1=Target1[2];
		}else if(Target1[3]!=null){
			tarObj1=Target1[3];
		}else if(Target1[4]!=null){
			tarObj1=Target1[4];
		}else if(Target1[5]!=null){
			tarObj1=Target1[5];
		}else if(Target1[6]!=null){
			tarObj1=Target1[6];
		}else if(Target1[7]!=null){
			tarObj1=Target1[7];
		}else if(Target1[8]!=null){
			tarObj1=Target1[8];
		}else if(Target1[9]!=null){
			tarObj1=Target1[9];
		}
		
				if(tarObj1!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj1.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj1);
					}
				}
	}else if(GUIManager.Instance.levels==3){
		// Level 3 uses the same first-non-null rule over Target2, cached in tarObj2.
		if(Target2[0]!=null){
			tarObj2=Target2[0];
		}else if(Target2[1]!=null){
			tarObj2=Target2[1];
		}else if(Target2[2]!=null){
			tarObj2=Target2[2];
		}else if(Target2[3]!=null){
			tarObj2=Target2[3];
		}else if(Target2[4]!=null){
			tarObj2=Target2[4];
		}else if(Target2[5]!=null){
			tarObj2=Target2[5];
		}else if(Target2[6]!=null){
			tarObj2=Target2[6];
		}else if(Target2[7]!=null){
			tarObj2=Target2[7];
		}else if(Target2[8]!=null){
			tarObj2=Target2[8];
		}else if(Target2[9]!=null){
			tarObj2=Target2[9];
		}
		
				if(tarObj2!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj2.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj2);
					}
				}
	}else if(GUIManager.Instance.levels==4){
		// Level 4 uses the same first-non-null rule over Target3, cached in tarObj3.
		if(Target3[0]!=null){
			tarObj3=Target3[0];
		}else if(Target3[1]!=null){
			tarObj3=Target3[1];
		}else if(Target3[2]!=null){
			tarObj3=Target3[2];
		}else if(Target3[3]!=null){
			tarObj3=Target3[3];
		}else if(Target3[4]!=null){
			tarObj3=Target3[4];
		}else if(Target3[5]!=null){
			tarObj3=Target3[5];
		}else if(Target3[6]!=null){
			tarObj3=Target3[6];
		}else if(Target3[7]!=null){
			tarObj3=Target3[7];
		}else if(Target3[8]!=null){
			tarObj3=Target3[8];
		}else if(Target3[9]!=null){
			tarObj3=Target3[9];
		}
		
				if(tarObj3!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj3.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj3);
					}
				}
	}else if(GUIManager.Instance.levels==5){
		// Level 5 uses the same first-non-null rule over Target4, cached in tarObj4.
		if(Target4[0]!=null){
			tarObj4=Target4[0];
		}else if(Target4[1]!=null){
			tarObj4=Target4[1];
		}else if(Target4[2]!=null){
			tarObj4=Target4[2];
		}else if(Target4[3]!=null){
			tarObj4=Target4[3];
		}else if(Target4[4]!=null){
			tarObj4=Target4[4];
		}else if(Target4[5]!=null){
			tarObj4=Target4[5];
		}else if(Target4[6]!=null){
			tarObj4=Target4[6];
		}else if(Target4[7]!=null){
			tarObj4=Target4[7];
		}else if(Target4[8]!=null){
			tarObj4=Target4[8];
		}else if(Target4[9]!=null){
			tarObj4=Target4[9];
		}
		
				if(tarObj4!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj4.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj4);
					}
				}
	}else if(GUIManager.Instance.levels==6){
		// Level 6 uses the same first-non-null rule over Target5, cached in tarObj5.
		if(Target5[0]!=null){
			tarObj5=Target5[0];
		}else if(Target5[1]!=null){
			tarObj5=Target5[1];
		}else if(Target5[2]!=null){
			tarObj5=Target5[2];
		}else if(Target5[3]!=null){
			tarObj5=Target5[3];
		}else if(Target5[4]!=null){
			tarObj5=Target5[4];
		}else if(Target5[5]!=null){
			tarObj5=Target5[5];
		}else if(Target5[6]!=null){
			tarObj5=Target5[6];
		}else if(Target5[7]!=null){
			tarObj5=Target5[7];
		}else if(Target5[8]!=null){
			tarObj5=Target5[8];
		}else if(Target5[9]!=null){
			tarObj5=Target5[9];
		}
		
				if(tarObj5!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj5.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj5);
					}
				}
	}else if(GUIManager.Instance.levels==7){
		// Level 7 uses the same first-non-null rule over Target6, cached in tarObj6.
		if(Target6[0]!=null){
			tarObj6=Target6[0];
		}else if(Target6[1]!=null){
			tarObj6=Target6[1];
		}else if(Target6[2]!=null){
			tarObj6=Target6[2];
	 	}else if(Target6[3]!=null){
			tarObj6=Target6[3];
		}else if(Target6[4]!=null){
			tarObj6=Target6[4];
		}else if(Target6[5]!=null){
			tarObj6=Target6[5];
		}else if(Target6[6]!=null){
			tarObj6=Target6[6];
		}else if(Target6[7]!=null){
			tarObj6=Target6[7];
		}else if(Target6[8]!=null){
			tarObj6=Target6[8];
		}else if(Target6[9]!=null){
			tarObj6=Target6[9];
		}
		
				if(tarObj6!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj6.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj6);
					}
				}
	}else if(GUIManager.Instance.levels==8){
		// Level 8 uses the same first-non-null rule over Target7, cached in tarObj7.
		if(Target7[0]!=null){
			tarObj7=Target7[0];
		}else if(Target7[1]!=null){
			tarObj7=Target7[1];
		}else if(Target7[2]!=null){
			tarObj7=Target7[2];
		}else if(Target7[3]!=null){
			tarObj7=Target7[3];
		}else if(Target7[4]!=null){
			tarObj7=Target7[4];
		}else if(Target7[5]!=null){
			tarObj7=Target7[5];
		}else if(Target7[6]!=null){
			tarObj7=Target7[6];
		}else if(Target7[7]!=null){
			tarObj7=Target7[7];
		}else if(Target7[8]!=null){
			tarObj7=Target7[8];
		}else if(Target7[9]!=null){
			tarObj7=Target7[9];
		}
		
				if(tarObj7!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj7.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj7);
					}
				}
	}else if(GUIManager.Instance.levels==9){
		// Level 9 uses the same first-non-null rule over Target8, cached in tarObj8.
		if(Target8[0]!=null){
			tarObj8=Target8[0];
		}else if(Target8[1]!=null){
			tarObj8=Target8[1];
		}else if(Target8[2]!=null){
			tarObj8=Target8[2];
		}else if(Target8[3]!=null){
			tarObj8=Target8[3];
		}else if(Target8[4]!=null){
			tarObj8=Target8[4];
		}else if(Target8[5]!=null){
			tarObj8=Target8[5];
		}else if(Target8[6]!=null){
			tarObj8=Target8[6];
		}else if(Target8[7]!=null){
			tarObj8=Target8[7];
		}else if(Target8[8]!=null){
			tarObj8=Target8[8];
		}else if(Target8[9]!=null){
			tarObj8=Target8[9];
		}
		
				if(tarObj8!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj8.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj8);
					}
				}
	}else if(GUIManager.Instance.levels==10){
		// Level 10 uses the same first-non-null rule over Target9, cached in tarObj9.
		if(Target9[0]!=null){
			tarObj9=Target9[0];
		}else if(Target9[1]!=null){
			tarObj9=Target9[1];
		}else if(Target9[2]!=null){
			tarObj9=Target9[2];
		}else if(Target9[3]!=null){
			tarObj9=Target9[3];
		}else if(Target9[4]!=null){
			tarObj9=Target9[4];
		}else if(Target9[5]!=null){
			tarObj9=Target9[5];
		}else if(Target9[6]!=null){
			tarObj9=Target9[6];
		}else if(Target9[7]!=null){
			tarObj9=Target9[7];
		}else if(Target9[8]!=null){
			tarObj9=Target9[8];
		}else if(Target9[9]!=null){
			tarObj9=Target9[9];
		}
		
				if(tarObj9!=null){
					if(smooth)
					{
						// Look at and dampen the rotation
						Quaternion rotation = Quaternion.LookRotation(tarObj9.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
					else
					{
						// Just lookat
						transform.LookAt(tarObj9);
					}
				}
	}
}
}
