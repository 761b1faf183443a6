/*
 * Reads machine identifiers through System.Management by enumerating the instances of a management
 * class and taking the first usable value of a named property. The Get* methods fill a static
 * field on their first call and return that cached value afterwards. The Query* methods re-run
 * their query on each call and are not cached here. GetBiosSerial and GetCombinedKey join several
 * identifiers with the separator returned by WciUkVXSNRW1OqcH9r7(990). When nothing is found, some
 * methods return the literal text "String.Empty" and others return an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Management;
using System.Runtime.CompilerServices;
using System.Dynamic;

namespace SecureStorage {
internal sealed partial class CollectionTypes {

[MethodImpl(MethodImplOptions.NoInlining)]private static string GetProcessorId()
{
	// cachedFlag9 is set even when the try block throws, so a failed lookup is not retried and
	// cachedProcessorId keeps its earlier value.
	if(     !cachedFlag9     )   {
		   try
{
string processorId=(string)QptohTfvsxj9uFLGunL();
// The instance scan runs only when oBSWeKX7P6JtZ3FO2YT returns 0 for the first value.
if(             oBSWeKX7P6JtZ3FO2YT(processorId)   ==   0                 )   {
processorId = string.Empty   ;
ManagementClass productClass=    new ManagementClass(     (string)WciUkVXSNRW1OqcH9r7(1492)   );
ManagementObjectCollection products=    (ManagementObjectCollection)kLx4fXXYavc2VKlJj6D( productClass);
foreach(ManagementObject product in products    )   {
// The loop ends once KBybm1fhmWFtvggfExP(processorId, string.Empty) is false, so the first
// qualifying instance wins.
if(                 !KBybm1fhmWFtvggfExP( processorId, string.Empty )             )   break;
  try {
// An instance qualifies when property 1562 is non-null and casts to true, and property 1584 is
// non-null with a non-empty string form. A failed cast is caught for that instance only.
if(                     mF1L0KfEokLf0kkZAXv( product, Strings.StringTable.AiEZN7enS(1562))   !=         null         &&         (bool)mF1L0KfEokLf0kkZAXv( product, Strings.StringTable.AiEZN7enS(1562)) &&                     mF1L0KfEokLf0kkZAXv( product, Strings.StringTable.AiEZN7enS(1584)) != null         &&         product[Strings.StringTable.AiEZN7enS(1584)].ToString().Length > 0   )   {
  // The value is upper-cased, and every occurrence of table entry 1608 is removed.
  processorId=mF1L0KfEokLf0kkZAXv( product, Strings.StringTable.AiEZN7enS(1584))    .ToString().ToUpper()                             .Replace(Strings.StringTable.AiEZN7enS(1608), "");
}
}
    catch {
}
}
}
cachedProcessorId = processorId;
}
    catch {
}
cachedFlag9 = true;
}
// This runs on every call. It puts the eleven-character text "String.Empty" in place of the
// result, not an empty string.
if(   KBybm1fhmWFtvggfExP( cachedProcessorId, string.Empty )   )   {
cachedProcessorId = "String.Empty";
}
	return cachedProcessorId;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string GetBiosSerial()
{
		if(     !biosSerialLoaded     )   {
		   try
{
// With parts A from GetMotherboardSerial and B from BntL85fyBfmcXuxy4yT, mFUEUoXwukvDtf5GMDa
// receives A, the separator and B. Any exception leaves cachedBiosSerial unchanged.
cachedBiosSerial = (string)mFUEUoXwukvDtf5GMDa( GetMotherboardSerial(), 
  WciUkVXSNRW1OqcH9r7(990)  , BntL85fyBfmcXuxy4yT());
}
    catch {
}
biosSerialLoaded = true;
}
if(   cachedBiosSerial == string.Empty    )   {
  cachedBiosSerial = string.Empty   ;
}
	return cachedBiosSerial;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string GetCombinedKey()
{
	if(   !cachedFlag11   )   {
		   try
{
// The array alternates value, separator, value, separator, value, giving five entries that are
// passed together to l6rOy1fWGEy6S2LmxTr.
string[] keyParts = new string[]{(string)YLqX4Kft9HBcYWwlJ6A(), 
  (string)WciUkVXSNRW1OqcH9r7(990)  , (string)BntL85fyBfmcXuxy4yT(), 
  (string)WciUkVXSNRW1OqcH9r7(990), (string)EbgGtefGRpFmmH95OOi()};
cachedCombinedKey = (string)l6rOy1fWGEy6S2LmxTr(keyParts);
}
    catch {
}
cachedFlag11 = true;
}
if(   KBybm1fhmWFtvggfExP( cachedCombinedKey, string.Empty )   )   {
cachedCombinedKey = "String.Empty";
}
	return cachedCombinedKey;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string GetMotherboardSerial()
{
	if(   !cachedFlag12   )   {
		// There is no try block here. If sg62VEfPPDZOB3nUelU throws, cachedFlag12 stays false and
		// the next call queries again. Any returned value is cached, including null.
		cachedMotherboardSerial = (string)sg62VEfPPDZOB3nUelU();
cachedFlag12 = true;
}
	return cachedMotherboardSerial;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string QueryFirstPropertyValue()
{
	string result;
	   try
{
string value = string.Empty;
ManagementClass managementClass=    new ManagementClass(     (string)WciUkVXSNRW1OqcH9r7(860)   );
ManagementObjectCollection instances=    (ManagementObjectCollection)kLx4fXXYavc2VKlJj6D( managementClass);
foreach(ManagementObject instance in instances    )   {
  try {
if(                     DMaENqX8OcljYYfgkyH( instance.Properties, WciUkVXSNRW1OqcH9r7(1614))   !=         null     )   {
// A value is taken only while value still passes the KBybm1fhmWFtvggfExP check, so an earlier hit
// is not overwritten.
if(                             ((PropertyData)DMaENqX8OcljYYfgkyH( instance.Properties, WciUkVXSNRW1OqcH9r7(1614))).Value != null         &&         KBybm1fhmWFtvggfExP( value, string.Empty ))   {
  value=iUGseWX0JDUiuuDjsgc(DMaENqX8OcljYYfgkyH(kFla6iXqxFkcCVayxDc( instance), Strings.StringTable.AiEZN7enS(1614)))                         .ToString();
// A non-zero result from oBSWeKX7P6JtZ3FO2YT stops the scan. Otherwise value is cleared and the
// next instance is tried.
if(                     oBSWeKX7P6JtZ3FO2YT(value)                 !=   0                     )   {
break;
}
value=string.Empty   ;
}
}
}
    catch {
}
}
if(   KBybm1fhmWFtvggfExP( value, string.Empty )   )   {
value = "";
}
	result=value;
}
    catch {
// A failure while creating the class or enumerating its instances yields an empty string rather
// than an exception.
result = "";
}
	return result;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string GetDiskSerial()
{
	if(   !cachedFlag13   )   {
		// This follows the same pattern as GetMotherboardSerial. An exception from
		// wPW4LwfiiBDNk5fH5yq leaves cachedFlag13 false, so the next call queries again.
		UDXCget9PX = (string)wPW4LwfiiBDNk5fH5yq();
cachedFlag13 = true;
}
	return UDXCget9PX;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string QueryInstanceSerial()
{
	string result;
	   try
{
string serial = string.Empty;
ManagementClass managementClass=    new ManagementClass(      
  Strings.StringTable.AiEZN7enS(860)
  );
ManagementObjectCollection instances=managementClass.GetInstances();
foreach(ManagementObject instance in instances    )   {
  try {
if(                     KBybm1fhmWFtvggfExP( serial, string.Empty )             )   {
// Property 776 is read only if the instance exposes it and its value is non-null.
if(                     DMaENqX8OcljYYfgkyH( instance.Properties, WciUkVXSNRW1OqcH9r7(776))   !=         null     )   {
if(                         iUGseWX0JDUiuuDjsgc(DMaENqX8OcljYYfgkyH( instance.Properties, Strings.StringTable.AiEZN7enS(776)))   !=   null   )   {
  serial=iUGseWX0JDUiuuDjsgc(DMaENqX8OcljYYfgkyH( instance.Properties, WciUkVXSNRW1OqcH9r7(776)))                         .ToString()   ;
if(                     oBSWeKX7P6JtZ3FO2YT(serial)                 !=   0                     )   {
break;
}
serial = string.Empty;
}
}
}
}
    catch {
}
}
if(   KBybm1fhmWFtvggfExP( serial, string.Empty )   )   {
// Unlike QueryFirstPropertyValue, this method returns the text "String.Empty" when no instance
// yields a serial.
serial = "String.Empty";
}
	result=serial;
}
    catch {
result = "";
}
	return result;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string GetMacAddress2()
{
	if(   !cachedFlag14   )   {
		// The result of Vnj05VfMyhDH9nN0Dyi is cached once it returns, and cachedFlag14 is set
		// only after the call succeeds.
		cachedMacAddress = (string)Vnj05VfMyhDH9nN0Dyi();
cachedFlag14 = true;
}
	return cachedMacAddress;
}
[MethodImpl(MethodImplOptions.NoInlining)]private static string QueryNetworkAdapterMac()
{
	string result;
	   try
{
string address = string.Empty;
ManagementClass managementClass=    new ManagementClass(      
  Strings.StringTable.AiEZN7enS(860)
  );
ManagementObjectCollection instances=managementClass.GetInstances();
foreach(ManagementObject instance in instances    )   {
  try {
if(                     KBybm1fhmWFtvggfExP( address, string.Empty )             )   {
if(                     DMaENqX8OcljYYfgkyH( instance.Properties, WciUkVXSNRW1OqcH9r7(1308))   !=         null         &&         iUGseWX0JDUiuuDjsgc(                             (
instance.Properties    [
(string)WciUkVXSNRW1OqcH9r7(1308)]     )                         )   !=   null     )   {
address=iUGseWX0JDUiuuDjsgc(DMaENqX8OcljYYfgkyH( instance.Properties, WciUkVXSNRW1OqcH9r7(1308)))                         .ToString()   ;
// Here the check is a direct Length test. An empty address clears the value and moves on to the
// next instance.
if(                     address.Length                 !=   0                     )   {
break;
}
address = string.Empty;
}
}
}
    catch {
}
}
if(   address == string.Empty   )   {
  address = string.Empty   ;
}
	result=address;
}
    catch {
// On an outer failure, an empty string is returned, the same as when no adapter yields a value.
result = "";
}
	return result;
}
}
}
