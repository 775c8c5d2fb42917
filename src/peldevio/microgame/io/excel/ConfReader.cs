/*
 * Downloads a gzip-compressed binary config bundle, unpacks it into memory and fills typed tables
 * with the rows of the sheets it knows. The bundle is a run of sections, each opening with a UTF-8
 * id and a byte length. A known section then lists its field names and holds rows, each giving a
 * count followed by that many pairs of field index and value. Each row becomes a new object with
 * its matching fields set, and it is added to its sheet's list or, keyed by id, to its dictionary.
 * Sections with other ids are skipped by their length.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Unity.IO.Compression;
using peldevio.microgame.threePerson.scene;
using peldevio.microgame.threePerson.obj;
using peldevio.microgame.threePerson.system;
using System.IO;

namespace peldevio.microgame.io.excel
{

public class ConfReader {

    /// <summary>
    /// Tables filled by parse are never cleared, so a second parse appends to the lists and throws
    /// on ids already in the dictionaries.
    /// </summary>
    public readonly List<TeamScene> scene_xlsx_TeamScene = new List<TeamScene>();
    public readonly Dictionary<int, Hero> obj_xlsx_Hero = new Dictionary<int, Hero>();
    public readonly Dictionary<int, Box> obj_xlsx_Box = new Dictionary<int, Box>();
    public readonly List<peldevio.microgame.threePerson.obj.Skill> obj_xlsx_Skill = new List<peldevio.microgame.threePerson.obj.Skill>();
    public readonly Dictionary<int, Language> system_xlsx_Language = new Dictionary<int, Language>();

    /// <summary>
    /// Runs synchronously: GetResponse and the full download block the calling thread, and network
    /// or decompression errors reach the caller uncaught.
    /// </summary>
    public void parse(string url) {
        WebRequest webRequest = WebRequest.Create(url);
        WebResponse response = webRequest.GetResponse();
        Stream responseStream = response.GetResponseStream();
        Stream stream = new GZipStream(responseStream, CompressionMode.Decompress);
        // The whole payload is copied into a MemoryStream because the loops below read Position
        // and Length to find section and row ends.
        Stream ms = ReadFully(stream);
		stream.Close();
		responseStream.Close();
		response.Close();
		// ReadFully leaves the position at the end, so it is rewound before parsing.
		ms.Seek(0, SeekOrigin.Begin);
		while (ms.Position < ms.Length) {
			string confId = ByteUtil.readUtf8(ms);
			int bytesLength = ByteUtil.readInt32(ms);
			// Absolute end of this section; the row loops stop here and unknown sections jump
			// straight to it.
			long positionToEnd = ms.Position + bytesLength;

			if ("scene.xlsx/TeamScene".Equals(confId)) {
				// Field names are listed once per section and rows refer to them by index, so a
				// row can carry any subset of fields in any order.
				int fieldsLength = ByteUtil.readInt32(ms);
				List<string> fields = new List<string>();
				for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
					string field = ByteUtil.readUtf8(ms);
					fields.Add(field);
				}
				while (ms.Position < positionToEnd) {
					TeamScene data = new TeamScene();
					// fieldsLength is reused as the number of index/value pairs in this row;
					// fields a row omits keep the defaults of a new object.
					fieldsLength = ByteUtil.readInt32(ms);
					for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
						int fieldIndex = ByteUtil.readInt32(ms);
						string field = fields[fieldIndex];
						// The value's type is chosen by the field name, so each case must read
						// exactly what was stored for that column; a name with no case reads no
						// value.
						switch (field) {
							case "time" :{
								data.time = ByteUtil.readInt32(ms);
								break;
							}
							case "teamMemberCount" :{
								data.teamMemberCount = ByteUtil.readInt32(ms);
								break;
							}
							case "sceneWidth" :{
								data.sceneWidth = ByteUtil.readInt32(ms);
								break;
							}
							case "sceneHeight" :{
								data.sceneHeight = ByteUtil.readInt32(ms);
								break;
							}
							case "boxNum" :{
								data.boxNum = ByteUtil.readInt32(ms);
								break;
							}
							case "boxRefreshTime" :{
								data.boxRefreshTime = ByteUtil.readInt32(ms);
								break;
							}
						}
					}
					scene_xlsx_TeamScene.Add(data);
				}
			} else if ("obj.xlsx/Hero".Equals(confId)) {
				int fieldsLength = ByteUtil.readInt32(ms);
				List<string> fields = new List<string>();
				for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
					string field = ByteUtil.readUtf8(ms);
					fields.Add(field);
				}
				while (ms.Position < positionToEnd) {
					Hero data = new Hero();
					fieldsLength = ByteUtil.readInt32(ms);
					for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
						int fieldIndex = ByteUtil.readInt32(ms);
						string field = fields[fieldIndex];
						switch (field) {
							case "id" :{
								data.id = ByteUtil.readInt32(ms);
								break;
							}
							case "name" :{
								data.name = ByteUtil.readUtf8(ms);
								break;
							}
							case "exp" :{
								data.exp = ByteUtil.readInt32(ms);
								break;
							}
							case "prefab" :{
								data.prefab = ByteUtil.readUtf8(ms);
								break;
							}
							case "desc" :{
								data.desc = ByteUtil.readUtf8(ms);
								break;
							}
							case "bodyWidth" :{
								// bodyWidth is read as a double, while the other decimal columns
								// of this sheet are floats.
								data.bodyWidth = ByteUtil.readDouble(ms);
								break;
							}
							case "movePerSecond" :{
								data.movePerSecond = ByteUtil.readFloat(ms);
								break;
							}
							case "hp" :{
								data.hp = ByteUtil.readFloat(ms);
								break;
							}
							case "attackRadius" :{
								data.attackRadius = ByteUtil.readFloat(ms);
								break;
							}
							case "attack" :{
								data.attack = ByteUtil.readFloat(ms);
								break;
							}
							case "attackInterval" :{
								data.attackInterval = ByteUtil.readFloat(ms);
								break;
							}
							case "destoryReward" :{
								data.destoryReward = ByteUtil.readInt32(ms);
								break;
							}
						}
					}
					// Rows are keyed by id: Dictionary.Add throws if two rows share one, and a row
					// without an id lands under 0.
					obj_xlsx_Hero.Add(data.id, data);
				}
			} else if ("obj.xlsx/Box".Equals(confId)) {
				int fieldsLength = ByteUtil.readInt32(ms);
				List<string> fields = new List<string>();
				for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
					string field = ByteUtil.readUtf8(ms);
					fields.Add(field);
				}
				while (ms.Position < positionToEnd) {
					Box data = new Box();
					fieldsLength = ByteUtil.readInt32(ms);
					for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
						int fieldIndex = ByteUtil.readInt32(ms);
						string field = fields[fieldIndex];
						switch (field) {
							case "id" :{
								data.id = ByteUtil.readInt32(ms);
								break;
							}
							case "name" :{
								data.name = ByteUtil.readUtf8(ms);
								break;
							}
							case "prefab" :{
								data.prefab = ByteUtil.readUtf8(ms);
								break;
							}
							case "desc" :{
								data.desc = ByteUtil.readUtf8(ms);
								break;
							}
							case "bodyWidth" :{
								data.bodyWidth = ByteUtil.readDouble(ms);
								break;
							}
							case "hp" :{
								data.hp = ByteUtil.readInt32(ms);
								break;
							}
							case "exp" :{
								data.exp = ByteUtil.readInt32(ms);
								break;
							}
							case "att" :{
								data.att = ByteUtil.readInt32(ms);
								break;
							}
						}
					}
					obj_xlsx_Box.Add(data.id, data);
				}
			} else if ("obj.xlsx/Skill".Equals(confId)) {
				int fieldsLength = ByteUtil.readInt32(ms);
				List<string> fields = new List<string>();
				for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
					string field = ByteUtil.readUtf8(ms);
					fields.Add(field);
				}
				while (ms.Position < positionToEnd) {
					peldevio.microgame.threePerson.obj.Skill data = new peldevio.microgame.threePerson.obj.Skill();
					fieldsLength = ByteUtil.readInt32(ms);
					for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
						int fieldIndex = ByteUtil.readInt32(ms);
						string field = fields[fieldIndex];
						switch (field) {
							case "skillID" :{
								data.skillID = ByteUtil.readInt32(ms);
								break;
							}
							case "name" :{
								data.name = ByteUtil.readUtf8(ms);
								break;
							}
						}
					}
					// Skill rows go into a list, so duplicate skillIDs are kept; skillID is
					// nullable and stays null when a row omits it.
					obj_xlsx_Skill.Add(data);
				}
			} else if ("system.xlsx/Language".Equals(confId)) {
				int fieldsLength = ByteUtil.readInt32(ms);
				List<string> fields = new List<string>();
				for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
					string field = ByteUtil.readUtf8(ms);
					fields.Add(field);
				}
				while (ms.Position < positionToEnd) {
					Language data = new Language();
					fieldsLength = ByteUtil.readInt32(ms);
					for (int fieldsIndex = 0; fieldsIndex < fieldsLength; fieldsIndex++) {
						int fieldIndex = ByteUtil.readInt32(ms);
						string field = fields[fieldIndex];
						switch (field) {
							case "id" :{
								data.id = ByteUtil.readInt32(ms);
								break;
							}
							case "zh_cn" :{
								data.zh_cn = ByteUtil.readUtf8(ms);
								break;
							}
							case "zh_tw" :{
								data.zh_tw = ByteUtil.readUtf8(ms);
								break;
							}
							case "en" :{
								data.en = ByteUtil.readUtf8(ms);
								break;
							}
							case "jp" :{
								data.jp = ByteUtil.readUtf8(ms);
								break;
							}
						}
					}
					// Keyed by id like heroes and boxes, so a repeated id throws.
					system_xlsx_Language.Add(data.id, data);
				}
			} else {
				// Sections with any other id are skipped whole using their byte length.
				ms.Position = positionToEnd;
			}
		}
	}

/// <summary>
/// Copies the stream in 32 KB chunks until Read returns 0 or less; the final Write of zero bytes
/// changes nothing, and the stream is returned positioned at its end.
/// </summary>
public static MemoryStream ReadFully(Stream stream)
{
    byte[] buffer = new byte[32768];
    MemoryStream ms = new MemoryStream();
    while (true)
    {
        int read = stream.Read(buffer, 0, buffer.Length);
        ms.Write(buffer, 0, read);
        if (read <= 0)
        {
            return ms;
        }
    }
}

}

}
