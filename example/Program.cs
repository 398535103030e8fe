// Does the engine's part for the plugin: creates the game's AppRunner, as its scene would, then reads
// calls from standard input, one a line: a public method of Module or of AndroidCustomAPI, then its
// arguments. Prints "=> " and what each call returned, or the name of the exception that it threw.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

new GameObject("AppRunner").AddComponent<AppRunner>();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try
	{
		MethodInfo method = typeof(Module).GetMethod(words[0]) ?? typeof(AndroidCustomAPI).GetMethod(words[0]);
		object[] arguments = method.GetParameters().Select((parameter, i) => Convert.ChangeType(words[i + 1], parameter.ParameterType)).ToArray();
		// The Java side's calls reach the object that InitAndroidCustomAPI made.
		Console.WriteLine("=> " + method.Invoke(method.IsStatic ? null : AndroidCustomAPI.instance, arguments));
	}
	catch (Exception exception)
	{
		Console.WriteLine("=> " + (exception.InnerException ?? exception).GetType().Name);
	}
}
