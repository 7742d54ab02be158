/*
 * Plain data class pairing two saibai_tane values with three flowerlist entries, each followed by
 * its own float rate. All fields are public and there is no Serializable attribute.
 */
using UnityEngine;
using UnityEngine.UI;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



public class saibai_flowertypeData
{
    public int saibai_tane01;
    public int saibai_tane02;
    public int saibai_flowerlist01;
    public float saibai_flowerlistrate01;
    public int saibai_flowerlist02;
    public float saibai_flowerlistrate02;
    public int saibai_flowerlist03;
    public float saibai_flowerlistrate03;
}
