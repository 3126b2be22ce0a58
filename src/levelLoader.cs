/*
 * Reads level and position settings from XML text assets in a Resources folder and logs them.
 * levelcontainer and PositionContainer each deserialize a game root into a list, and Level and
 * Position map each entry's name attribute and child elements to fields. The two MonoBehaviours
 * load the Items and Points assets in Start and print the entries.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;



[XmlRoot("game")]
public class levelcontainer
{
    [XmlArray("levels")]
	[XmlArrayItem("level")]
    public List<Level> Levels = new List<Level>();

    public static levelcontainer Load(string path)
    {
        // Resources.Load takes a path relative to a Resources folder, without extension; if the
        // asset is missing, _xml is null and reading _xml.text throws.
        TextAsset _xml = Resources.Load<TextAsset>(path);

        XmlSerializer serializer = new XmlSerializer(typeof(levelcontainer));

		StringReader reader = new StringReader(_xml.text);
        levelcontainer levels = serializer.Deserialize(reader) as levelcontainer;
        reader.Close();

        return  levels;
    }
}

public class Level
{
	[XmlAttribute("name")]
	public int name;
	[XmlElement("Description")]
	public string description;
	[XmlElement("time")]
	public float Time;
	[XmlElement("Wavelength")]
	public int Wavelength;
	[XmlElement("Enemy")]
	public int Enemy;
	/// <summary>
	/// The XML element names must match these attribute names exactly, e.g. MLMinX, not the field
	/// names.
	/// </summary>
	[XmlElement("MLMinX")]
	public float mLMinX ;
	[XmlElement("MLMaxX")]
	public float mLMaxX ;
	[XmlElement("MLMinY")]
	public float mLMinY ;
	[XmlElement("MLMaxY")]
	public float mLMaxY ;
  
}

[XmlRoot("game")]
public class PositionContainer
{
    [XmlArray("Positions")]
    [XmlArrayItem("Position")]
    public List<Position> Positions = new List<Position>();

    public static PositionContainer Load(string path)
    {
        TextAsset _xml = Resources.Load<TextAsset>(path);

        XmlSerializer serializer = new XmlSerializer(typeof(PositionContainer));

        StringReader reader = new StringReader(_xml.text);
        PositionContainer pos = serializer.Deserialize(reader) as PositionContainer;
        reader.Close();

        return pos;
    }
}

public class PositionLoader :MonoBehaviour
{
   public const string path = "Points";

    void Start(){
    PositionContainer pos = PositionContainer.Load(path);
        foreach (Position level in pos.Positions)
        {
            print("Level -" + level.name + "  (" + level.mLMinX + "," + level.mLMaxX + ")\n(" + level.mLMinY + "," + level.mLMaxY + ")");
   }
   }

}

public class Position
{
    [XmlAttribute("name")]
    public int name;
    [XmlElement("MLMinX")]
    public float mLMinX;
    [XmlElement("MLMaxX")]
    public float mLMaxX;
    [XmlElement("MLMinY")]
    public float mLMinY;
    [XmlElement("MLMaxY")]
    public float mLMaxY;

}


public class levelLoader : MonoBehaviour {

	public const string path = "Items";

    void Start(){
    levelcontainer leve = levelcontainer.Load(path);
        foreach (Level level in leve.Levels)
        {
            // Only the entry whose name attribute equals the selected level number is printed; if
            // none matches, nothing is logged.
            if (GameRecord.SelectedLevel == level.name)
            {
                print("Level -" + level.name + "  (" + level.mLMinX + "," + level.mLMaxX + ")\n" + level.description);
            }
        }
    }
}
