/*
 * Serializable level data: background indices, offset and start vectors, Silver and Gold floats,
 * and a list of LevelItem entries, each with a type, position, rotation and motion values.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

#region Level
[Serializable]
public class LevelInfo {

    public int BackGround;
    public int BackGroundWorldNr;
    public Vector3 Offcet;
    public Vector3 StartPos;
    public float Silver;
    public float Gold;
    public List<LevelItem> Items;
}
#endregion

#region LevelItem
[Serializable]
public class LevelItem
{
    public int Typ;
    public Vector3 Pos;
    public int ValueOne;
    public int ValueTwo;
    public Quaternion StartDirection;
    public float Speed;
    public float RotationSpeed;
    public float ReturnTime;

}
#endregion
