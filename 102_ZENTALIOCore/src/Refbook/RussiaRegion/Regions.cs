namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    public static class Regions
    {
        private static string[] prefixes;

        static Regions()
        {
            prefixes = new string[99];
            prefixes[(int)RUS.MOSCOW] = "1A";
            prefixes[(int)RUS.BUDENSK] = "1W";
            prefixes[(int)RUS.VYBORG] = "1O";
            prefixes[(int)RUS.SVERD] = "1N";
            prefixes[(int)RUS.PULKOVO] = "1Q";
            prefixes[(int)RUS.YAKUTSK] = "1P";
            prefixes[(int)RUS.KOLA] = "1C";
            prefixes[(int)RUS.LIPETSK] = "2F";

            prefixes[(int)RUS.SIMFEROPOL] = "1Z";
            prefixes[(int)RUS.NOV_GOROD] = "8X";
            prefixes[(int)RUS.MOSCOW_OBL] = "1T";
            prefixes[(int)RUS.YALTA] = "3Z";
            prefixes[(int)RUS.KOMI] = "3A";
            prefixes[(int)RUS.KARELIYA] = "3D";
            prefixes[(int)RUS.SMOLENSK] = "3Y";
            prefixes[(int)RUS.VOLGOGRAD] = "3V";
            prefixes[(int)RUS.MAGADAN] = "3E";
            prefixes[(int)RUS.BELGOROD] = "3Q";
            prefixes[(int)RUS.KALYGA] = "3S";
            prefixes[(int)RUS.VORONEG] = "3U";
            prefixes[(int)RUS.TVER] = "3L";
            prefixes[(int)RUS.KURSK] = "3X";
            prefixes[(int)RUS.SARATOV] = "3R";
            prefixes[(int)RUS.MURMANSK] = "3N";
            prefixes[(int)RUS.TULA] = "3I";
            prefixes[(int)RUS.ROSTOV] = "3W";
            prefixes[(int)RUS.TJUMEN] = "3P";
            prefixes[(int)RUS.TAMBOV] = "3G";
            prefixes[(int)RUS.TOMSK] = "3M";
            prefixes[(int)RUS.KEMEROVO] = "6Y";
            prefixes[(int)RUS.ORDZONIK] = "6P";
            prefixes[(int)RUS.NEVSK] = "6W";
            prefixes[(int)RUS.ARAHANGELSK] = "6A";
            prefixes[(int)RUS.PERM] = "6Q";
            prefixes[(int)RUS.VOLGOGRAD1] = "6H";
            prefixes[(int)RUS.NOVOSIBIRSK] = "6X";
            prefixes[(int)RUS.LENINGRAD_OBL] = "6U";
            prefixes[(int)RUS.BRATSK] = "6I";
            prefixes[(int)RUS.SARATOV1] = "4A";
            prefixes[(int)RUS.KOMSOMOLSK] = "6E";
            prefixes[(int)RUS.SAHALIN] = "6L";
            prefixes[(int)RUS.CHITA] = "6J";
            prefixes[(int)RUS.ORENBURG] = "8W";
            prefixes[(int)RUS.NAHODKA] = "3T";
            prefixes[(int)RUS.DIMITROV] = "4S";
            prefixes[(int)RUS.PENZA] = "8S";
            prefixes[(int)RUS.OMSK] = "4U";
            prefixes[(int)RUS.NORIL] = "4F";
            prefixes[(int)RUS.TALLINN] = "4P";
            prefixes[(int)RUS.OMSK1] = "8F";
            prefixes[(int)RUS.KHABAROVSK] = "4W";
            prefixes[(int)RUS.HANTYMANS] = "4H";
            prefixes[(int)RUS.VLADIVOSTOK] = "4Y";
            prefixes[(int)RUS.KRATAS] = "4C";
            prefixes[(int)RUS.MYRMANSK] = "4N";
            prefixes[(int)RUS.AZERBAIAN] = "4L";
            prefixes[(int)RUS.HABAROVSK] = "8Q";
            prefixes[(int)RUS.KAZAHSTAN] = "8A";
            prefixes[(int)RUS.UZBEKISTAN] = "8C";
            prefixes[(int)RUS.KRASNOIARSK1] = "8J";
            prefixes[(int)RUS.KRASNOIARSK] = "8L";
            prefixes[(int)RUS.KIRGIZIA] = "8K";
            prefixes[(int)RUS.KALININGR] = "8Z";
            prefixes[(int)RUS.ROSTOV_OBL] = "8U";
            prefixes[(int)RUS.MOSCOW_CITY] = "0O";
            prefixes[(int)RUS.STAVROPOL] = "8O";
            prefixes[(int)RUS.VOLGOGRAD2] = "0Y";
            prefixes[(int)RUS.ULIANOVSK] = "8M";
            prefixes[(int)RUS.DAGESTAN] = "0W";
            prefixes[(int)RUS.YAKUTIA] = "8H";
            prefixes[(int)RUS.KURGAM] = "8Y";
            prefixes[(int)RUS.IRKUTSK] = "0A";
            prefixes[(int)RUS.PRIAMUR] = "0V";
            prefixes[(int)RUS.TVER1] = "0S";
            prefixes[(int)RUS.KRASNODAR] = "0Q";
            prefixes[(int)RUS.CHUKOTKA] = "0I";
            prefixes[(int)RUS.KRASNOIARSK2] = "0L";
            prefixes[(int)RUS.ARMENIA] = "0F";
            prefixes[(int)RUS.MORDOVIA] = "0C";
            prefixes[(int)RUS.TBILISSI] = "0D";
            prefixes[(int)RUS.KRASNODAR1] = "0J";
            prefixes[(int)RUS.ANGARSK] = "0Z";
            prefixes[(int)RUS.TERENTEVO] = "0K";
        }

        public static bool IsRegion(string callsign, RUS region)
        {
            IRegionEntity entity = Region.GetEntity(callsign);
            return IsRegion(entity, region);
        }

        public static bool IsRegion(IRegionEntity entity, RUS region)
        {
            return entity != null && entity.PrimaryPrefix.Equals(prefixes[(int)region]);
        }

        public static bool IsDistrict(string callsign, FO district)
        {
            IRegionEntity entity = Region.GetEntity(callsign);
            return IsDistrict(entity, district);
        }

        public static bool IsDistrict(IRegionEntity entity, FO district)
        {
            return entity != null && entity.District.Equals(district);
        }
    }
}
