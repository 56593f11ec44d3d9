/// <summary>
/// The same chase as NevMesh, under the name that activation_nevInstan uses.
/// </summary>
public class NevMeshInstan : NevMesh {
}
