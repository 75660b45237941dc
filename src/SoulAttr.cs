/*
 * Loads the SoulAttr table into a static dictionary keyed by id, with one instance per row. The
 * caller runs the query from GetSql and passes the reader to ReadData. ReadData stores the float
 * columns directly and turns each string column into an int array through dbtool.GetIntArray.
 * GetData then looks entries up by id. ReadData must run first, and the column positions it reads
 * must match the select list in GetSql.
 */
using System.Data;
using UnityEngine;
public class SoulAttr  {
	public int id; 
	public string title; 
	public float phyAttackPlus; 
	public float magAttackPlus; 
	public float hpPlus; 
	public float mpPlus; 
	public float phyDefPlus; 
	public float magDefPlus; 
	/// <summary>
	/// Each of the six stats has a two-slot array, a five-slot Step array and a float Plus field.
	/// These initial arrays last only until the matching string setter replaces the reference with
	/// what dbtool.GetIntArray returns.
	/// </summary>
	public int[] phyAttack  = new int[2];
	public int[] phyAttackStep  = new int[5];
	public int[] magAttack  = new int[2];
	public int[] magAttackStep  = new int[5];
	public int[] hp  = new int[2];
	public int[] hpStep  = new int[5];
	public int[] mp  = new int[2];
	public int[] mpStep  = new int[5];
	public int[] phyDef  = new int[2];
	public int[] phyDefStep  = new int[5];
	public int[] magDef  = new int[2];
	public int[] magDefStep  = new int[5];
	public int[] raiseId  = new int[4];
	public int GetId() {
		return id; 
	}
	public void SetId(int value) {
		id = value; 
	}
	
	/// <summary>
	/// The lower-case accessors return the same fields as their capitalised twins.
	/// </summary>
	public int getId() {
		return id; 
	}
	
	public string GetTitle() {
		return title; 
	}
	public void SetTitle(string value) {
		title = value; 
	}
	
	public string getTitle() {
		return title; 
	}
	/// <summary>
	/// Returns the stored array itself, not a copy, so writing into it changes the cached entry
	/// that every later GetData caller sees.
	/// </summary>
	public int[] GetPhyAttack() {
		return phyAttack; 
	}
	/// <summary>
	/// Takes the raw column text and passes the expected length to dbtool.GetIntArray: 2 here, 5
	/// for the Step fields and 4 for raiseId.
	/// </summary>
	public void SetPhyAttack(string value) {
		phyAttack = dbtool.GetIntArray(value,2); 
	}
	
	public int[] getPhyAttack() {
		return phyAttack; 
	}
	public int[] GetPhyAttackStep() {
		return phyAttackStep; 
	}
	public void SetPhyAttackStep(string value) {
		phyAttackStep = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getPhyAttackStep() {
		return phyAttackStep; 
	}
	public float GetPhyAttackPlus() {
		return phyAttackPlus; 
	}
	public void SetPhyAttackPlus(float value) {
		phyAttackPlus = value; 
	}
	
	public float getPhyAttackPlus() {
		return phyAttackPlus; 
	}
	public int[] GetMagAttack() {
		return magAttack; 
	}
	public void SetMagAttack(string value) {
		magAttack = dbtool.GetIntArray(value,2); 
	}
	
	public int[] getMagAttack() {
		return magAttack; 
	}
	public int[] GetMagAttackStep() {
		return magAttackStep; 
	}
	public void SetMagAttackStep(string value) {
		magAttackStep = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getMagAttackStep() {
		return magAttackStep; 
	}
	public float GetMagAttackPlus() {
		return magAttackPlus; 
	}
	public void SetMagAttackPlus(float value) {
		magAttackPlus = value; 
	}
	
	public float getMagAttackPlus() {
		return magAttackPlus; 
	}
	public int[] GetHp() {
		return hp; 
	}
	public void SetHp(string value) {
		hp = dbtool.GetIntArray(value,2); 
	}
	
	public int[] getHp() {
		return hp; 
	}
	public int[] GetHpStep() {
		return hpStep; 
	}
	public void SetHpStep(string value) {
		hpStep = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getHpStep() {
		return hpStep; 
	}
	public float GetHpPlus() {
		return hpPlus; 
	}
	public void SetHpPlus(float value) {
		hpPlus = value; 
	}
	
	public float getHpPlus() {
		return hpPlus; 
	}
	public int[] GetMp() {
		return mp; 
	}
	public void SetMp(string value) {
		mp = dbtool.GetIntArray(value,2); 
	}
	
	public int[] getMp() {
		return mp; 
	}
	public int[] GetMpStep() {
		return mpStep; 
	}
	public void SetMpStep(string value) {
		mpStep = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getMpStep() {
		return mpStep; 
	}
	public float GetMpPlus() {
		return mpPlus; 
	}
	public void SetMpPlus(float value) {
		mpPlus = value; 
	}
	
	public float getMpPlus() {
		return mpPlus; 
	}
	public int[] GetPhyDef() {
		return phyDef; 
	}
	public void SetPhyDef(string value) {
		phyDef = dbtool.GetIntArray(value,2); 
	}
	
	public int[] getPhyDef() {
		return phyDef; 
	}
	public int[] GetPhyDefStep() {
		return phyDefStep; 
	}
	public void SetPhyDefStep(string value) {
		phyDefStep = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getPhyDefStep() {
		return phyDefStep; 
	}
	public float GetPhyDefPlus() {
		return phyDefPlus; 
	}
	public void SetPhyDefPlus(float value) {
		phyDefPlus = value; 
	}
	
	public float getPhyDefPlus() {
		return phyDefPlus; 
	}
	public int[] GetMagDef() {
		return magDef; 
	}
	public void SetMagDef(string value) {
		magDef = dbtool.GetIntArray(value,2); 
	}
	
	public int[] getMagDef() {
		return magDef; 
	}
	public int[] GetMagDefStep() {
		return magDefStep; 
	}
	public void SetMagDefStep(string value) {
		magDefStep = dbtool.GetIntArray(value,5); 
	}
	
	public int[] getMagDefStep() {
		return magDefStep; 
	}
	public float GetMagDefPlus() {
		return magDefPlus; 
	}
	public void SetMagDefPlus(float value) {
		magDefPlus = value; 
	}
	
	public float getMagDefPlus() {
		return magDefPlus; 
	}
	public int[] GetRaiseId() {
		return raiseId; 
	}
	public void SetRaiseId(string value) {
		raiseId = dbtool.GetIntArray(value,4); 
	}
	
	public int[] getRaiseId() {
		return raiseId; 
	}
	
	
	/// <summary>
	/// Reads every row from a reader produced by GetSql and adds one entry per row to m_dicValues.
	/// Returns true once the reader is exhausted, or false as soon as a row's id is already cached.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())  
		{
			SoulAttr data = new SoulAttr();
			// Column indices are positional: 0 to 20 follow the select list in GetSql, so
			// reordering or inserting a column there shifts every read below.
			data.SetId(pReader.GetInt32(0)); 
			data.SetTitle(pReader.GetString(1)); 
			data.SetPhyAttack(pReader.GetString(2)); 
			data.SetPhyAttackStep(pReader.GetString(3)); 
			data.SetPhyAttackPlus(pReader.GetFloat(4)); 
			data.SetMagAttack(pReader.GetString(5)); 
			data.SetMagAttackStep(pReader.GetString(6)); 
			data.SetMagAttackPlus(pReader.GetFloat(7)); 
			data.SetHp(pReader.GetString(8)); 
			data.SetHpStep(pReader.GetString(9)); 
			data.SetHpPlus(pReader.GetFloat(10)); 
			data.SetMp(pReader.GetString(11)); 
			data.SetMpStep(pReader.GetString(12)); 
			data.SetMpPlus(pReader.GetFloat(13)); 
			data.SetPhyDef(pReader.GetString(14)); 
			data.SetPhyDefStep(pReader.GetString(15)); 
			data.SetPhyDefPlus(pReader.GetFloat(16)); 
			data.SetMagDef(pReader.GetString(17)); 
			data.SetMagDefStep(pReader.GetString(18)); 
			data.SetMagDefPlus(pReader.GetFloat(19)); 
			data.SetRaiseId(pReader.GetString(20)); 
			int key = pReader.GetInt32(0);
			// On a duplicate id the method stops, keeping rows added earlier, discarding this row
			// and never reading later ones. Because the dictionary is never cleared here, a second
			// ReadData over the same table returns false at its first row.
			if(m_dicValues.ContainsKey(key))
				return false;
				
			m_dicValues.Add(key, data);
		}
		
		return true;
	}
	/// <summary>
	/// Returns null when no row with that id was loaded, since TryGetValue leaves the out value at
	/// its default.
	/// </summary>
	public static SoulAttr GetData(int nKey)
	{
		SoulAttr data = null;
		m_dicValues.TryGetValue(nKey, out data);
		return data;
	}
	public static string GetSql()
	{
		return "select id,title,phyAttack,phyAttackStep,phyAttackPlus,magAttack,magAttackStep,magAttackPlus,hp,hpStep,hpPlus,mp,mpStep,mpPlus,phyDef,phyDefStep,phyDefPlus,magDef,magDefStep,magDefPlus,raiseId from SoulAttr;";
	}
	/// <summary>
	/// Static and shared by all callers, and filled only by ReadData.
	/// </summary>
	public static System.Collections.Generic.Dictionary<int,SoulAttr>	m_dicValues = new System.Collections.Generic.Dictionary<int,SoulAttr>();
}
