/*
 * Three placement values, Middle, Bottom and Bottom02, numbered 0 to 2.
 */
using UnityEngine;



public enum Position
{
      Middle,Bottom,Bottom02
}
