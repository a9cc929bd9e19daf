/*
 * Keeps a fixed, hard-coded array of name strings and returns one of them at random on each call
 * to getCharacter. Nothing changes between calls, and the array is never modified, so every call
 * draws from the same pool with an equal chance for each entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FormAutomater
{
    /// <summary>
    /// Needs no instance or setup, so callers use getCharacter directly.
    /// </summary>
    public static class Notw
    {
        /// <summary>
        /// List of characters names.
        /// </summary>
        private static string[] charList = { "Aaron", "Abenthy", "Aethe", "Alder Whin", "Aleph", "Alleg", "Ambrose Jakis", "Amlia", "Anisat", "Anker", "Arliden", "Arthur Herma", "Arwyl", "Auri", "Baron Greyfallow", "Baron Jakis", "Basil", "Bast", "Ben Bentley", "Bil", "Brandeur", "Brann", "Brean", "Bredon", "Brenden", "Caleb", "Cammar", "Carceret", "Carter", "Caudicus", "Caverin", "Celean", "Chronicler", "Cinder", "Crazy Martin", "Cyphus", "Daeln", "Dagon", "Dedan", "Denna", "Dennais Threpe", "Deoch", "Derrik", "Devi", "Drenn", "Ellie Anwater", "Elodin", "Elxa Dal", "Emberlee Ashton", "Encanis", "Erlus", "Fela", "Felurian", "Fenton", "Finol", "Gel", "Gerrek", "Graham", "Gran", "Haliax", "Hap Bentley", "Hespe", "Hetera", "Iax", "Illien", "Inyssa", "Jacob Walker", "Jake (farmer)", "Jamison", "Jane", "Jarret", "Jasom Hemme", "Jason Waterson", "Jaxim", "Jessom Williams", "Josn", "Kale Alard", "Katie Miller", "Kilvin", "Kostrel", "Krin Walker", "Kvothe", "Laclith", "Lanre", "Larel", "Laren", "Lasrel", "Laurel", "Laurian", "Lily", "Loni", "Lorren", "Losine", "Lyra", "Maer Alveron", "Magwyn", "Mandrag", "Manet", "Marea", "Marie", "Marten", "Mary Bentley", "Master Ash", "Mayor Anwater", "Mayor Lant", "Meluan Lackless", "Meradin", "Mola", "Mr. Walker", "Mrs. Walker", "Naden", "Nalto", "Nathan", "Netalia Lackless", "Old Cob", "Oren Velciter", "Otto", "Penny", "Penthe", "Pete", "Pike", "Princess Icing Bun" ,"Puppet", "Remmen", "Reta", "Rethe", "Rian", "Riem", "Rike Williams", "Roderic Calanthis", "Roent", "Selitos", "Seth (farmer)", "Seth (townsfolk)", "Shandi", "Shehyn", "Shep", "Simmon", "Sir Savien Traliard", "Skarpi", "Skoivan Schiemmelpfenneg", "Sleat", "Sovoy", "Stanchion", "Stapes", "Syl Bentley", "Taborlin the Great", "Tam (boy)", "Tam (mercenary)", "Tanee", "Taren", "Teccam", "Tehlu", "Tempi", "The Cthaeh", "The High King of Modeg", "Tim", "Trapis", "Trip", "Uresh", "Vashet", "Verainia Greyflock", "Viari", "Viette Lant", "Vin", "Widow Creel", "Wilem" };

        /// <summary>
        /// Returns a random name from charList.
        /// </summary>
        public static string getCharacter()
        {
            // A fresh Random is built on every call rather than kept in a field, so no generator
            // state is shared between calls or threads.
            Random r = new Random();
            // Next(n) returns a value from 0 through n-1, so the index always falls inside the
            // array; with 10 names it would yield 0 to 9.
            return charList[r.Next(charList.Length)];
        }
    }
}
