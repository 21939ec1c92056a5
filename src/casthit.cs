/*
 * Plain record that pairs an index and a name with a float distance.
 */
using UnityEngine;

struct casthit
{
    public int index;
    public float distance;
    public string name;
}
