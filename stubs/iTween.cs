// A stand-in for the iTween tweening plug-in, which no registry serves: the scripts only find,
// count and destroy its components, and call none of its members.
using UnityEngine;

public class iTween : MonoBehaviour
{
}
