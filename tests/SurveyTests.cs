using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class SurveyTests
{
	static readonly int[] picks = { 2, 0, 1, 1, 2, 0, 0, 2, 1, 0 };

	// Starts the survey, answers the ten questions with picks and presses Next after each.
	static void Answer()
	{
		Player.Start("survey");
		Player.Command("wait 0.1");
		Player.Command("click 0");
		Player.Command("wait 1");
		foreach (int pick in picks)
		{
			Player.Command("click " + pick);
			Player.Command("wait 1");
			// After each pick, button 2 is pressed as Next, one second after the choice.
			Player.Command("click 2");
			Player.Command("wait 1");
		}
	}

	[Fact]
	public void AnswersChosenReachTheSurveyServer()
	{
		string file = Path.GetTempFileName();
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Task.Run(() => Server.Serve(listener, file));
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		Answer();
		listener.Stop();
		// The server stores s1 to s10 in order, so the line must equal picks.
		Assert.Equal("2,0,1,1,2,0,0,2,1,0\n", File.ReadAllText(file));
		Assert.Contains("Data survey berhasil disimpan..", GUI.labels);
		Player.Command("click 0");
		Player.Command("wait 0.1");
		Assert.Contains("tombol_survey", GUI.textures);
	}

	[Fact]
	public void NoServerShowsTheFailure()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
		Answer();
		Assert.Contains("Data survey gagal disimpan..", GUI.labels);
	}
}
