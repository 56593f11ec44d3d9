using UnityEngine;

public class activation_nevIdle : MonoBehaviour {
public NevMesh nmesh;
// Use this for initialization
void Start () {
nmesh.enabled = false;
}
// Update is called once per frame
void Update () {

if(Score.isPausee == false){
// Nav turns on at the first unpaused attack and stays on afterwards.
if(FPSInputController.attack == true ){
nmesh.enabled = true;
}
}
}
}
