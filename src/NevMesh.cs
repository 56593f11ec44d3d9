using UnityEngine;

/// <summary>
/// The animal's chase: the activation scripts switch it on at the player's first shot.
/// </summary>
public class NevMesh : MonoBehaviour {
public GameObject target;
public float speed;

void Update () {

if(Score.isPausee == false){
transform.LookAt (target.transform.position);
transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed*Time.deltaTime);
}
}
}
