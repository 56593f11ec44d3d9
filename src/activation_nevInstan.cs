using UnityEngine;

public class activation_nevInstan : MonoBehaviour {
public NevMeshInstan nmesh;
// Use this for initialization
void Start () {
nmesh.enabled = false;
}
// Update is called once per frame
void Update () {

if(Score.isPausee == false){
// Turns the nav component on at the first unpaused attack; it is never turned off here.
if(FPSInputController.attack == true ){
nmesh.enabled = true;
}
}
}
}
