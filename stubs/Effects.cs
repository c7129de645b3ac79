// Stand-ins for two of the game's imported assets, found by the scripts with GetComponent(string):
// Detonator, an explosion effect, and GrayscaleEffect, a camera image effect. They draw nothing
// here; their enabled flag is what shows.
public class Detonator : UnityEngine.Behaviour
{
}

public class GrayscaleEffect : UnityEngine.Behaviour
{
}
