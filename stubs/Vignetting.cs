// Stand-in for Unity's Vignetting image effect: an empty MonoBehaviour (no renderer here).
public class Vignetting : UnityEngine.MonoBehaviour { }
