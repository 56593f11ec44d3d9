using UnityEngine;

public class activation_nev : MonoBehaviour {
public NevMesh nmesh;
public PatrolBehavior pbehavior;
// Use this for initialization
void Start () {
nmesh.enabled = false;
// Patrol runs until the player first attacks; the nav component stays off until then.
pbehavior.enabled = true;
}
// Update is called once per frame
void Update () {

if(Score.isPausee == false){
// Once attack is seen outside pause, nav turns on and patrol off; nothing here switches back.
if(FPSInputController.attack == true ){
nmesh.enabled = true;
pbehavior.enabled = false;
}
}
}
}
