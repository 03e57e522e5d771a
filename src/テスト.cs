/*
 * An empty component that holds a 主人公 reference named a; Start and Update do nothing.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class テスト : MonoBehaviour
{
    public 主人公 a;
    void Start()
    {

    }
  
    void Update()
    {

    }
}
