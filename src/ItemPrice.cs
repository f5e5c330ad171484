using System;
using Boomlagoon.JSON;

/// <summary>
/// The price of one purchase: amount in the currency's smallest unit (cents for USD).
/// </summary>
[Serializable]
public class ItemPrice
{
    public int amount;
    public string currency;

    public static ItemPrice DeserializeJson(JsonObject source)
    {
        if (source == null)
            return null;
        ItemPrice result = new ItemPrice();
        result.amount = (int)source.GetLong("amount");
        result.currency = source.GetString("currency");
        return result;
    }

    public JsonObject SerializeJson()
    {
        JsonObject ret = new JsonObject();
        ret.Add("_t", "ItemPrice");
        if (this.amount != default(int)) ret.Add("amount", this.amount);
        if (this.currency != null) ret.Add("currency", this.currency);
        return ret;
    }
}
