/*
 * Holds an array of shaders assigned on the component; it has no behaviour of its own.
 */
using UnityEngine;

public class ShaderResource : MonoBehaviour {
	
	public Shader[] shaderList;
	
}
