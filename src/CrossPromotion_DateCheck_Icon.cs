/*
 * Removes this object on any frame the local date falls before the start date. Unlike the
 * promotion check, it has no once-only gate.
 */
using UnityEngine;

public class CrossPromotion_DateCheck_Icon : MonoBehaviour
{
public string text;
public string day;
public string month;
public string year;
public int startDay = 11;
public int startMonth = 11;
public int startYear = 1111;
	void  Start (){

	}
	
	void Update (){

day = System.DateTime.Now.ToString("dd");
month = System.DateTime.Now.ToString("MM");
year = System.DateTime.Now.ToString("yyyy");

int intday = int.Parse(day);
int intmonth = int.Parse(month);
int intyear = int.Parse(year);

// Same packed comparison as the promotion check: year*10000 + month*100 + day.
if ((long)intyear * 10000 + intmonth * 100 + intday >= (long)startYear * 10000 + startMonth * 100 + startDay){
return;
}

Destroy(this.gameObject);


	}
}
