// Stand-in for Unity's AndroidJavaObject: there is no Java side here.
namespace UnityEngine;

public class AndroidJavaObject {
}
